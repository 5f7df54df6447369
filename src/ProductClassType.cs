/*
 * Product classes as ASCII bytes: Futures '1', Options '2', Combination '3'.
 */
namespace GalraZo.CTPInterop
{
	public enum ProductClassType : byte
	{
		Futures = (byte)'1',
		Options,
		Combination
	}
}
