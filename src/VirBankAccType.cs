namespace GalraZo.CTPInterop
{
	/// <summary>
	/// Account kinds are bytes: BankBook is '1', BankCard '2' and CreditCard '3'.
	/// </summary>
	public enum VirBankAccType : byte
	{
		BankBook = (byte)'1',
		BankCard,
		CreditCard
	}
}
