/*
 * These are byte codes: FutureBankTransfer is '0', StockBankTransfer '1' and TheThirdPartStore
 * '2'.
 */
namespace GalraZo.CTPInterop
{
	public enum SystemType : byte
	{
		FutureBankTransfer = (byte)'0',
		StockBankTransfer,
		TheThirdPartStore
	}
}
