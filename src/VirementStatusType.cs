namespace GalraZo.CTPInterop
{
	/// <summary>
	/// Only two codes exist, Natural '0' and Canceled '9', so no other byte has a name.
	/// </summary>
	public enum VirementStatusType : byte
	{
		Natural = (byte)'0',
		Canceled = (byte)'9'
	}
}
