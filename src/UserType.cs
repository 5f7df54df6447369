/*
 * User kinds are one byte: Investor is '0', Operator '1' and SuperUser '2'.
 */
namespace GalraZo.CTPInterop
{
	public enum UserType : byte
	{
		Investor = (byte)'0',
		Operator,
		SuperUser
	}
}
