namespace GalraZo.CTPInterop
{
	public delegate void UserPasswordUpdateEventHandler(CTPTrader trader, UserPasswordUpdateEventArgs args);
}
