/*
 * Carries an order record in three forms: with full response fields, with the order only, or
 * empty; the last two use the empty base, leaving ResponseInfo null.
 */
namespace GalraZo.CTPInterop
{
    public class ReturnOrderEventArgs : CTPEventArgs
    {
        public CThostFtdcOrderField Order;

        internal ReturnOrderEventArgs(CThostFtdcOrderField order, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.Order = order;
        }

        internal ReturnOrderEventArgs(CThostFtdcOrderField order)
        {
            this.Order = order;
        }

        internal ReturnOrderEventArgs() { }
    }

    public delegate void ReturnOrderEventHandler(CTPTrader trader, ReturnOrderEventArgs args);
}
