/*
 * These are single-byte codes: Futures is '1' and SpecialOrgan follows as '2'.
 */
namespace GalraZo.CTPInterop
{
	public enum UOAAssetmgrTypeType : byte
	{
		Futures = (byte)'1',
		SpecialOrgan
	}
}
