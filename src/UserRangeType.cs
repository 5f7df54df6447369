/*
 * The range is a byte: All is the character '0' and Single is '1'.
 */
namespace GalraZo.CTPInterop
{
	public enum UserRangeType : byte
	{
		All = (byte)'0',
		Single
	}
}
