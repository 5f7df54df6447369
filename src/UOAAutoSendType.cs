/*
 * Each send mode is one byte, from ASR '1' through NSR '4'.
 */
namespace GalraZo.CTPInterop
{
	public enum UOAAutoSendType : byte
	{
		ASR = (byte)'1',
		ASNR,
		NSAR,
		NSR
	}
}
