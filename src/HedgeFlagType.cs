/*
 * Hedge flags as ASCII digit bytes: Speculation '1', Arbitrage '2', Hedge '3'.
 */
namespace GalraZo.CTPInterop
{
	public enum HedgeFlagType : byte
	{
		Speculation = (byte)'1',
		Arbitrage,
		Hedge
	}
}
