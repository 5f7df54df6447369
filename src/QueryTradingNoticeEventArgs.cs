/*
 * Carries one trading notice record from a query reply, together with the response info, request
 * ID and last flag held by the base class.
 */
namespace GalraZo.CTPInterop
{
    public class QueryTradingNoticeEventArgs : CTPEventArgs
    {
        public CThostFtdcTradingNoticeField TradingNotice;

        internal QueryTradingNoticeEventArgs(CThostFtdcTradingNoticeField tradingNotice, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.TradingNotice = tradingNotice;
        }
    }

    public delegate void QueryTradingNoticeEventHandler(CTPTrader trader, QueryTradingNoticeEventArgs args);
}
