namespace GalraZo.CTPInterop
{
	/// <summary>
	/// Volume conditions are bytes: AV is '1', MV '2' and CV '3'.
	/// </summary>
	public enum VolumeConditionType : byte
	{
		AV = (byte)'1',
		MV,
		CV
	}
}
