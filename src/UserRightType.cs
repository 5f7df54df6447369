/*
 * Right codes are bytes, from Logon '1' counting up to ConditionOrder '5'.
 */
namespace GalraZo.CTPInterop
{
	public enum UserRightType : byte
	{
		Logon = (byte)'1',
		Transfer,
		EMail,
		Fax,
		ConditionOrder
	}
}
