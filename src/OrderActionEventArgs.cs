/*
 * Carries an order-action struct with the base response info, request ID and last flag, for
 * handlers that receive the CTPTrader.
 */
namespace GalraZo.CTPInterop
{
    public class OrderActionEventArgs : CTPEventArgs
    {
        public CThostFtdcOrderActionField OrderAction;

        internal OrderActionEventArgs(CThostFtdcOrderActionField orderAction, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.OrderAction = orderAction;
        }
    }

    public delegate void OrderActionEventHandler(CTPTrader trader, OrderActionEventArgs args);
}
