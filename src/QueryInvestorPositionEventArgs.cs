/*
 * Carries one investor position record from a query reply, with the response info, request ID and
 * last-record flag kept by the base class.
 */
namespace GalraZo.CTPInterop
{
    public class QueryInvestorPositionEventArgs : CTPEventArgs
    {
        public CThostFtdcInvestorPositionField InvestorPosition;

        internal QueryInvestorPositionEventArgs(CThostFtdcInvestorPositionField investorPosition, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.InvestorPosition = investorPosition;
        }

    }

    public delegate void QueryInvestorPositionEventHandler(CTPTrader trader, QueryInvestorPositionEventArgs args);
}
