/*
 * Trade kinds are ASCII digit bytes, from Common '0' up to CombinationDerived '4'.
 */
namespace GalraZo.CTPInterop
{
	public enum TradeType : byte
	{
		Common = (byte)'0',
		OptionsExecution,
		OTC,
		EFPDerived,
		CombinationDerived
	}
}
