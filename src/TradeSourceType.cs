/*
 * The source is one byte: NORMAL is '0' and QUERY follows as '1'.
 */
namespace GalraZo.CTPInterop
{
	public enum TradeSourceType : byte
	{
		NORMAL = (byte)'0',
		QUERY
	}
}
