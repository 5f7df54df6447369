/*
 * Time conditions are single-byte character codes, from IOC '1' counting up to GFA '6'.
 */
namespace GalraZo.CTPInterop
{
	public enum TimeConditionType : byte
	{
		IOC = (byte)'1',
		GFS,
		GFD,
		GTD,
		GTC,
		GFA
	}
}
