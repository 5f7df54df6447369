namespace GalraZo.CTPInterop
{
	using System;
	using System.Runtime.InteropServices;

	// internal delegates

	internal delegate void UserPasswordUpdateCallback(IntPtr pUserPasswordUpdate, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void TradingAccountPasswordUpdateCallback(IntPtr pTradingAccountPasswordUpdate, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void TransferBankToFutureCallback(IntPtr pTransferBankToFutureRsp, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void TransferFutureToBankCallback(IntPtr pTransferFutureToBankRsp, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void TransferQryBankCallback(IntPtr pTransferQryBankRsp, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
	internal delegate void TransferQryDetailCallback(IntPtr pTransferQryDetailRsp, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.U1)] bool bIsLast);
}
