/*
 * Carries one exchange record from a query reply plus the response info, request ID and last flag
 * kept by the base class.
 */
namespace GalraZo.CTPInterop
{
    public class QueryExchangeEventArgs : CTPEventArgs
    {
        public CThostFtdcExchangeField Exchange;

        internal QueryExchangeEventArgs(CThostFtdcExchangeField exchange, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.Exchange = exchange;
        }
    }

    public delegate void QueryExchangeEventHandler(CTPTrader trader, QueryExchangeEventArgs args);
}
