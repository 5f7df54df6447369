/*
 * The IDs are the letters 'G', 'R' and 'E', each set explicitly rather than counted up.
 */
namespace GalraZo.CTPInterop
{
	public enum TradeParamIDType : byte
	{
		RiskModeGlobal = (byte)'G',
		RiskMode = (byte)'R',
		EncryptionStandard = (byte)'E'
	}
}
