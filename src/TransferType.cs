/*
 * Transfer kinds take one byte each: BankToFuture is '0' and FutureToBank '1'.
 */
namespace GalraZo.CTPInterop
{
	public enum TransferType : byte
	{
		BankToFuture = (byte)'0',
		FutureToBank
	}
}
