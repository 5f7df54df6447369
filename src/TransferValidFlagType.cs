/*
 * The validity flags are bytes: Invalid is '0', Valid '1' and Reverse '2'.
 */
namespace GalraZo.CTPInterop
{
	public enum TransferValidFlagType : byte
	{
		Invalid = (byte)'0',
		Valid,
		Reverse
	}
}
