namespace GalraZo.CTPInterop
{
	/// <summary>
	/// Every member is pinned explicitly to its own ASCII digit byte, from '0' through '6'.
	/// </summary>
	public enum VirTradeStatusType : byte
	{
		NaturalDeal = (byte)'0',
		SucceedEnd = (byte)'1',
		FailedEND = (byte)'2',
		Exception = (byte)'3',
		ManualDeal = (byte)'4',
		MesException = (byte)'5',
		SysException = (byte)'6'
	}
}
