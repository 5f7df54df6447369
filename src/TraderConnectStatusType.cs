/*
 * Each connection state is one byte, from NotConnected '1' through SubPrivateFlow '4'.
 */
namespace GalraZo.CTPInterop
{
	public enum TraderConnectStatusType : byte
	{
		NotConnected = (byte)'1',
		Connected,
		QryInstrumentSent,
		SubPrivateFlow
	}
}
