/*
 * Creates the native market-data API, attaches a callback listener that points back to this
 * object, then connects to front servers and sends a login request. Call order is constructor,
 * Init, Login, then Dispose.
 */
using System;

namespace GalraZo.CTPInterop
{
    public partial class CTPMarketData : IDisposable
    {
        /// <summary>
        /// 初始化_instance, 与回调监听器_listener
        /// </summary>
        public CTPMarketData()
        {
            _instance = CTPWrapper.CreateMarketDataApi("");
            _listener = new CTPMarketDataListener();
            // The listener gets a back-reference before it is registered, so callbacks can reach
            // this instance.
            _listener.MarketData = this;
            CTPWrapper.MarketDataRegisterSpi(_instance, _listener.Instance);
        }

        public void Init(string[] frontAddress)
        {
            foreach (string frontAddr in frontAddress)
            {
                CTPWrapper.MarketDataRegisterFront(_instance, frontAddr);
                // After the loop this holds the last address registered; an empty array leaves it
                // unchanged and only runs MarketDataInit.
                this.FrontAddress = frontAddr;
            }

            // Init runs only after every front is registered.
            CTPWrapper.MarketDataInit(_instance);
        }

        public void Login(string brokerID, string userID, string password)
        {
            this.BrokerID = brokerID;
            this.InvestorID = userID;

            CThostFtdcReqUserLoginField reqUserLogin;
            reqUserLogin = new CThostFtdcReqUserLoginField();
            reqUserLogin.BrokerID = BrokerID;
            reqUserLogin.UserID = InvestorID;
            reqUserLogin.Password = password;

            // The request counter is incremented before use, so the first request sent has ID 1.
            CTPWrapper.MarketDataReqUserLogin(_instance, reqUserLogin, ++nRequestID);
        }

        public void Dispose()
        {
            CTPWrapper.MarketDataRelease(_instance);
        }
    }
}
