/*
 * The status is one byte: TNormal is '0' and Repealed takes the next code, '1'.
 */
namespace GalraZo.CTPInterop
{
	public enum TransferStatusType : byte
	{
		TNormal = (byte)'0',
		Repealed
	}
}
