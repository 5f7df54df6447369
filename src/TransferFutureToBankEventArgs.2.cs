namespace GalraZo.CTPInterop
{
	public delegate void TransferFutureToBankEventHandler(CTPTrader trader, TransferFutureToBankEventArgs args);
}
