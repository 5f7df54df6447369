namespace GalraZo.CTPInterop
{
	public delegate void TransferQryDetailEventHandler(CTPTrader trader, TransferQryDetailEventArgs args);
}
