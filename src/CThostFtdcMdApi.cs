/*
 * Declares the internal callback signatures that native code calls. Every structure arrives as a
 * raw IntPtr, so the code that handles each call has to marshal the data behind the pointer
 * itself. Only the count or reason arrives as a plain int.
 */
namespace GalraZo.CTPInterop
{
	using System;
	using System.Runtime.InteropServices;

	// internal delegates

	internal delegate void UserLoginCallback(IntPtr pRspUserLogin, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void UserLogoutCallback(IntPtr pUserLogout, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void ErrorCallback(IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void SubMarketDataCallback(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void UnSubMarketDataCallback(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void SubForQuoteRspCallback(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void UnSubForQuoteRspCallback(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	/// <summary>
	/// Takes no arguments, so nothing needs marshaling for this notification.
	/// </summary>
	internal delegate void FrontConnectedCallback();
	internal delegate void FrontDisconnectedCallback(int nReason);
	internal delegate void HeartBeatWarningCallback(int nTimeLapse);
	internal delegate void DepthMarketDataCallback(IntPtr pDepthMarketData);
	internal delegate void ForQuoteRspCallback(IntPtr pForQuoteRsp);
}
