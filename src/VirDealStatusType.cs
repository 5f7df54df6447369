namespace GalraZo.CTPInterop
{
	/// <summary>
	/// The deal status is a byte: Dealing is '1' and DeaclSucceed follows as '2'.
	/// </summary>
	public enum VirDealStatusType : byte
	{
		Dealing = (byte)'1',
		DeaclSucceed
	}
}
