namespace GalraZo.CTPInterop
{
	public delegate void TradingAccountPasswordUpdateEventHandler(CTPTrader trader, TradingAccountPasswordUpdateEventArgs args);
}
