/*
 * Instrument statuses as ASCII bytes: BeforeTrading '0', NoTrading '1', Continous '2'.
 */
namespace GalraZo.CTPInterop
{
	public enum InstrumentStatusType : byte
	{
		BeforeTrading = (byte)'0',
		NoTrading,
		Continous
	}
}
