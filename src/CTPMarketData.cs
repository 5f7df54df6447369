/*
 * Bridges native market-data callbacks into the managed events of CTPMarketData. A private
 * listener fills a struct of delegates, hands it to CTPWrapper to create the native callback
 * object, and each delegate converts raw pointers into managed structs before raising the matching
 * event on the owning CTPMarketData. Connection and login callbacks also update that owner's
 * isConnect, isLogin, FrontID and SessionID before its handlers run, so handlers read the new
 * state. MarketData must be set before a callback arrives, since the non-empty handlers
 * dereference it.
 */
using System;

namespace GalraZo.CTPInterop
{
    public partial class CTPMarketData : IDisposable
    {
        private class CTPMarketDataListener
        {
            /// <summary>
            /// Held as a field so the delegates it references stay reachable for the listener's
            /// whole lifetime rather than only during construction.
            /// </summary>
            internal CTPMarketDataSpiCallbackStruct callbackStruct;

            public IntPtr Instance
            {
                get
                {
                    return _instance;
                }
            }

            /// <summary>
            /// Owner whose events and flags the callbacks update; it is null until assigned, and
            /// the non-empty callbacks throw NullReferenceException if they run before then.
            /// </summary>
            internal CTPMarketData MarketData = null;

            private IntPtr _instance = IntPtr.Zero;

            internal CTPMarketDataListener()
            {
                // The struct must be filled first, because the native object is created from it in
                // the next step.
                InitCallbackList();
                _instance = CTPWrapper.CreateMarketDataSpiClass(callbackStruct);
            }

            private void InitCallbackList()
            {
                callbackStruct = new CTPMarketDataSpiCallbackStruct();
                callbackStruct.FrontConnectedCallback = new FrontConnectedCallback(OnFrontConnected);
                callbackStruct.FrontDisconnectedCallback = new FrontDisconnectedCallback(OnFrontDisconnected);
                callbackStruct.HeartBeatWarningCallback = new HeartBeatWarningCallback(OnHeartBeatWarning);
                callbackStruct.UserLoginCallback = new UserLoginCallback(OnUserLogin);
                callbackStruct.UserLogoutCallback = new UserLogoutCallback(OnUserLogout);
                callbackStruct.ErrorCallback = new ErrorCallback(OnError);

                callbackStruct.SubMarketDataCallback = new SubMarketDataCallback(OnSubMarketData);
                callbackStruct.UnSubMarketDataCallback = new UnSubMarketDataCallback(OnUnSubMarketData);
                callbackStruct.DepthMarketDataCallback = new DepthMarketDataCallback(OnDepthMarketData);

            }

            /// <summary>
            /// Treats a null info pointer as success; otherwise a non-zero ErrorID counts as an
            /// error, and its GB2312 message is written to the console as a side effect.
            /// </summary>
            internal bool IsResponseError(IntPtr pRspInfo)
            {
                if (pRspInfo == IntPtr.Zero)
                {
                    return false;
                }
                else
                {   //将指针转成结构体
                    CThostFtdcRspInfoField rspInfo = PInvokeUtility<CThostFtdcRspInfoField>.GetObjectFromIntPtr(pRspInfo);
                    if (rspInfo.ErrorID != 0)
                    {
                        string msg = PInvokeUtility.GetGB2312String(rspInfo.ErrorMsg);
                        Console.WriteLine(msg);
                        return true;
                    }
                    return false;
				}
            }

            internal void OnFrontConnected()
            {
                // The flag is set before the event so subscribers already see IsConnect as true.
                this.MarketData.isConnect = true;

                if (MarketData.FrontConnectedResponse != null)
                {
                    MarketData.FrontConnectedResponse(this.MarketData, new FrontConnectedEventArgs());
                }
            }

            internal void OnFrontDisconnected(int nReason)
            {
                Console.WriteLine("Disconnected!!  " + nReason.ToString());
                this.MarketData.isConnect = false;

                if (MarketData.FrontDisconnectedResponse != null)
                {
                    // Unlike the other events here, handlers receive null as sender rather than
                    // the CTPMarketData.
                    MarketData.FrontDisconnectedResponse(null, new FrontDisconnectedEventArgs(nReason));
                }
            }

            internal void OnHeartBeatWarning(int nTimeLapse)
            {
                if (MarketData.HeartBeatWarningResponse != null)
                {
                    MarketData.HeartBeatWarningResponse(this.MarketData, new HeartBeatWarningEventArgs(nTimeLapse));
                }
            }

            internal void OnUserLogin(IntPtr pRspUserLogin, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // The login struct is read even when the response reports an error, and the event
                // below fires in both cases.
                CThostFtdcRspUserLoginField userLogin = PInvokeUtility<CThostFtdcRspUserLoginField>.GetObjectFromIntPtr(pRspUserLogin);
                if (!IsResponseError(pRspInfo))
                {
                    // Session identity and the login flag change only when IsResponseError finds
                    // no error.
                    this.MarketData.FrontID = userLogin.FrontID;
                    this.MarketData.SessionID = userLogin.SessionID;
                    this.MarketData.isLogin = true;
                }

                if (MarketData.UserLoginResponse != null)
                {
                    // The raw login pointer, not the owner, becomes the args' Sender field.
                    MarketData.UserLoginResponse(MarketData, new UserLoginEventArgs(pRspUserLogin, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast, userLogin));
                }
            }

            internal void OnUserLogout(IntPtr pUserLogout, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }

            internal void OnError(IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Error callbacks whose info is null or has ErrorID 0 raise nothing, so
                // subscribers see only non-zero errors.
                if (IsResponseError(pRspInfo) && MarketData.ErrorResponse != null)
                {
                    MarketData.ErrorResponse(this.MarketData, new ErrorEventArgs(pRspInfo, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
                }
            }


            internal void OnSubMarketData(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Only the instrument struct reaches handlers; pRspInfo, nRequestID and bIsLast
                // are not passed on.
                CThostFtdcSubMarketDataField subMarketData = PInvokeUtility<CThostFtdcSubMarketDataField>.GetObjectFromIntPtr(pSpecificInstrument);
                SubMarketDataEventArgs args = new SubMarketDataEventArgs(subMarketData);

                if (MarketData.SubMarketDataResponse != null)
                {
                    MarketData.SubMarketDataResponse(this.MarketData, args);
                }
            }

            internal void OnUnSubMarketData(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }

            internal void OnDepthMarketData(IntPtr pDepthMarketData)
            {
                // Each tick pointer is converted to a managed struct and wrapped in args that
                // carry no response info.
                CThostFtdcDepthMarketDataField depthMarketData = PInvokeUtility<CThostFtdcDepthMarketDataField>.GetObjectFromIntPtr(pDepthMarketData);
                DepthMarketDataEventArgs args = new DepthMarketDataEventArgs(depthMarketData);

               
                if (MarketData.DepthMarketDataResponse != null)
                {
                    MarketData.DepthMarketDataResponse(this.MarketData, args);
                }
            }


        }
    }
}
