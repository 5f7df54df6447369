/*
 * Carries one settlement information record from a query reply; the base class holds its response
 * info, request ID and the flag marking the last record.
 */
namespace GalraZo.CTPInterop
{
    public class QuerySettlementInfoEventArgs : CTPEventArgs
    {
        public CThostFtdcSettlementInfoField SettlementInfo;

        internal QuerySettlementInfoEventArgs(CThostFtdcSettlementInfoField data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.SettlementInfo = data;
        }
    }

    public delegate void QuerySettlementInfoEventHandler(CTPTrader trader, QuerySettlementInfoEventArgs args);
}
