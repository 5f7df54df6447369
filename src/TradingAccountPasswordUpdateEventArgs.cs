/*
 * Carries a trading account password update record from a reply, with the base class storing the
 * response info whose ErrorID tells success from failure, the request ID and last flag.
 */
namespace GalraZo.CTPInterop
{
    public class TradingAccountPasswordUpdateEventArgs : CTPEventArgs
    {
        public CThostFtdcTradingAccountPasswordUpdateField TradingAccountPasswordUpdate;

        internal TradingAccountPasswordUpdateEventArgs(CThostFtdcTradingAccountPasswordUpdateField data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.TradingAccountPasswordUpdate = data;
        }
    }

    public delegate void TradingAccountPasswordUpdateEventHandler(CTPTrader trader, TradingAccountPasswordUpdateEventArgs args);
}
