/*
 * The usage status is a byte: Unused is '0', Used '1' and Fail '2'.
 */
namespace GalraZo.CTPInterop
{
	public enum UsedStatusType : byte
	{
		Unused = (byte)'0',
		Used,
		Fail
	}
}
