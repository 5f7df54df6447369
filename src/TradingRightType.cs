/*
 * Trading rights are byte codes: Allow is '0', CloseOnly '1' and Forbidden '2'.
 */
namespace GalraZo.CTPInterop
{
	public enum TradingRightType : byte
	{
		Allow = (byte)'0',
		CloseOnly,
		Forbidden
	}
}
