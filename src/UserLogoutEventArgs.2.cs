namespace GalraZo.CTPInterop
{
	public delegate void UserLogoutEventHandler(CTPTrader trader, UserLogoutEventArgs args);
}
