/*
 * Carries one combined-position detail record from a query reply; the base class stores the
 * response info, the request ID that ties it to its query and the last-record flag.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QueryInvestorPositionCombineDetailEventArgs : CTPEventArgs
    {
        public CThostFtdcInvestorPositionCombineDetailField PositionCombineDetail;

        internal QueryInvestorPositionCombineDetailEventArgs(CThostFtdcInvestorPositionCombineDetailField positionCombineDetail, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.PositionCombineDetail = positionCombineDetail;
        }
    }

    public delegate void QueryInvestorPositionCombineDetailEventHandler(CTPTrader trader, QueryInvestorPositionCombineDetailEventArgs args);
}
