/*
 * Role codes count up from Broker '1', so Host is '2' and Maker '3'.
 */
namespace GalraZo.CTPInterop
{
	public enum TradingRoleType : byte
	{
		Broker = (byte)'1',
		Host,
		Maker
	}
}
