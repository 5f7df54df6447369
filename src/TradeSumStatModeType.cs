/*
 * The grouping mode is a byte: Instrument is '1', Product '2' and Exchange '3'.
 */
namespace GalraZo.CTPInterop
{
	public enum TradeSumStatModeType : byte
	{
		Instrument = (byte)'1',
		Product,
		Exchange
	}
}
