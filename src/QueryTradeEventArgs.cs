/*
 * Carries one trade record from a trade query, plus the base response info, request ID and last
 * flag.
 */
namespace GalraZo.CTPInterop
{
    public class QueryTradeEventArgs : CTPEventArgs
    {
        public CThostFtdcTradeField Trade;

        internal QueryTradeEventArgs(CThostFtdcTradeField trade, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.Trade = trade;
        }
    }

    public delegate void QueryTradeEventHandler(CTPTrader trader, QueryTradeEventArgs args);
}
