/*
 * Status codes are stored as single ASCII-digit bytes, from NonActive '1' through Settlement '7'.
 */
namespace GalraZo.CTPInterop
{
	public enum SystemStatusType : byte
	{
		NonActive = (byte)'1',
		Startup,
		Initialize,
		Initialized,
		Close,
		Closed,
		Settlement
	}
}
