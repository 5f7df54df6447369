/*
 * Update outcomes are bytes counting from NoUpdate '0' up to Cancel '5'.
 */
namespace GalraZo.CTPInterop
{
	public enum UpdateFlagType : byte
	{
		NoUpdate = (byte)'0',
		Success,
		Fail,
		TCSuccess,
		TCFail,
		Cancel
	}
}
