/*
 * Pairs a rejected input order with its response info; the request ID is fixed at 0 and the last
 * flag at true.
 */
namespace GalraZo.CTPInterop
{
    public class ErrorReturnOrderInsertEventArgs : CTPEventArgs
    {
        public CThostFtdcInputOrderField Order;

        internal ErrorReturnOrderInsertEventArgs(CThostFtdcInputOrderField order, CTPResponseInfo rspInfo) :        
            base(rspInfo, 0, true)
        {
            this.Order = order;
        }
    }

    public delegate void ErrorReturnOrderInsertEventHandler(CTPTrader trader, ErrorReturnOrderInsertEventArgs args);
}
