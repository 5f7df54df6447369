/*
 * End flags are ASCII digit bytes, from NormalProcessing '0' to SysErrorNeedManualProcess '6'.
 */
namespace GalraZo.CTPInterop
{
	public enum TxnEndFlagType : byte
	{
		NormalProcessing = (byte)'0',
		Success,
		Failed,
		Abnormal,
		ManualProcessedForException,
		CommuFailedNeedManualProcess,
		SysErrorNeedManualProcess
	}
}
