/*
 * Single force-close reason, whose byte is the ASCII character '0'.
 */
namespace GalraZo.CTPInterop
{
	public enum ForceCloseReasonType : byte
	{
		NotForceClose = (byte)'0'
	}
}
