namespace GalraZo.CTPInterop
{
	public delegate void UserLoginEventHandler(object sender, UserLoginEventArgs args);
}
