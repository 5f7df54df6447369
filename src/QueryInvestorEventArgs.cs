/*
 * Carries one investor record from a query reply, plus the response info, request ID and last flag
 * held by the base class.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QueryInvestorEventArgs : CTPEventArgs
    {
        public CThostFtdcInvestorField Investor;

        internal QueryInvestorEventArgs(CThostFtdcInvestorField investor, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.Investor = investor;
        }
    }

    public delegate void QueryInvestorEventHandler(CTPTrader trader, QueryInvestorEventArgs args);
}
