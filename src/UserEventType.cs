/*
 * Login through Authenticate count from '1' to '6', then Other jumps to '9', so no member is named
 * for '7' or '8'.
 */
namespace GalraZo.CTPInterop
{
	public enum UserEventType : byte
	{
		Login = (byte)'1',
		Logout,
		Trading,
		TradingError,
		UpdatePassword,
		Authenticate,
		Other = (byte)'9'
	}
}
