/*
 * Single contingent condition, stored as the byte of the ASCII character '1'.
 */
namespace GalraZo.CTPInterop
{
	public enum ContingentConditionType : byte
	{
		Immediately = (byte)'1'
	}
}
