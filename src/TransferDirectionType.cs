/*
 * The direction is one byte: Out is the character '0' and In is '1'.
 */
namespace GalraZo.CTPInterop
{
	public enum TransferDirectionType : byte
	{
		Out = (byte)'0',
		In
	}
}
