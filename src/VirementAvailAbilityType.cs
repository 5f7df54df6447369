namespace GalraZo.CTPInterop
{
	/// <summary>
	/// The availability codes are bytes: NoAvailAbility is '0', AvailAbility '1' and Repeal '2'.
	/// </summary>
	public enum VirementAvailAbilityType : byte
	{
		NoAvailAbility = (byte)'0',
		AvailAbility,
		Repeal
	}
}
