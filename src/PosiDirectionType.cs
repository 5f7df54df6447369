/*
 * Position directions as ASCII bytes: Net '1', Long '2', Short '3'.
 */
namespace GalraZo.CTPInterop
{
	public enum PosiDirectionType : byte
	{
		Net = (byte)'1',
		Long,
		Short
	}
}
