namespace GalraZo.CTPInterop
{
	public delegate void TransferBankToFutureEventHandler(CTPTrader trader, TransferBankToFutureEventArgs args);
}
