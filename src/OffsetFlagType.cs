/*
 * Offset flags as ASCII bytes counting up from Open '0' to CloseYesterday '4'.
 */
namespace GalraZo.CTPInterop
{
	public enum OffsetFlagType : byte
	{
		Open = (byte)'0',
		Close,
		ForceClose,
		CloseToday,
		CloseYesterday
	}
}
