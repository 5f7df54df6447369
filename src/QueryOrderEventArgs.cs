/*
 * Carries one order record from an order query, plus the base response info, request ID and last
 * flag.
 */
namespace GalraZo.CTPInterop
{
    public class QueryOrderEventArgs : CTPEventArgs
    {
        public CThostFtdcOrderField Order;
        internal QueryOrderEventArgs(CThostFtdcOrderField order, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.Order = order;
        }
    }

    public delegate void QueryOrderEventHandler(CTPTrader trader, QueryOrderEventArgs args);
}
