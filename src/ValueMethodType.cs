/*
 * The method is a byte: Absolute is '0' and Ratio is '1'.
 */
namespace GalraZo.CTPInterop
{
	public enum ValueMethodType : byte
	{
		Absolute = (byte)'0',
		Ratio
	}
}
