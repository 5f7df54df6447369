/*
 * Carries one position detail record from a query reply; the base class stores the response info,
 * the request ID that ties it to its query and the last flag.
 */
namespace GalraZo.CTPInterop
{
    public class QueryInvestorPositionDetailEventArgs : CTPEventArgs
    {
        public CThostFtdcInvestorPositionDetailField PositionDetail;

        internal QueryInvestorPositionDetailEventArgs(CThostFtdcInvestorPositionDetailField positionDetail, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.PositionDetail = positionDetail;
        }
    }

    public delegate void QueryInvestorPositionDetailEventHandler(CTPTrader trader, QueryInvestorPositionDetailEventArgs args);
}
