/*
 * Carries one trading account record from a query reply, exposed as Account, with the response
 * info, request ID and last flag held by the base.
 */
namespace GalraZo.CTPInterop
{
    public class QueryTradingAccountEventArgs : CTPEventArgs
    {
        public CThostFtdcTradingAccountField Account;

        internal QueryTradingAccountEventArgs(CThostFtdcTradingAccountField account, CTPResponseInfo rspInfo, int requestID, bool islast):            
            base(rspInfo, requestID, islast)
        {
            this.Account = account;
        }
    }

    public delegate void QueryTradingAccountEventHandler(CTPTrader trader, QueryTradingAccountEventArgs args);
}
