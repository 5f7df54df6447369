namespace GalraZo.CTPInterop
{
	public delegate void TransferQryBankEventHandler(CTPTrader trader, TransferQryBankEventArgs args);
}
