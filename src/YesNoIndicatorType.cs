namespace GalraZo.CTPInterop
{
	/// <summary>
	/// The indicator is a byte where Yes is the character '0' and No is '1'.
	/// </summary>
	public enum YesNoIndicatorType : byte
	{
		Yes = (byte)'0',
		No
	}
}
