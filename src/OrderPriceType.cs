/*
 * Only price type, limit, stored as the byte of the ASCII character '2'.
 */
namespace GalraZo.CTPInterop
{
	public enum OrderPriceType : byte
	{
		LimitPrice = (byte)'2'
	}
}
