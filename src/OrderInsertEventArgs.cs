/*
 * Carries an input order with its response info, request ID and last flag; two delegate types with
 * identical signatures accept these args.
 */
namespace GalraZo.CTPInterop
{
    public class OrderInsertEventArgs : CTPEventArgs
    {
        public CThostFtdcInputOrderField Order;

        internal OrderInsertEventArgs(CThostFtdcInputOrderField order, CTPResponseInfo rspInfo, int requestID, bool islast)
            : base(rspInfo, requestID, islast)
        {
            this.Order = order;
        }
    }

    public delegate void InsertOrderEventHandler(CTPTrader trader, OrderInsertEventArgs args);

    public delegate void OrderInsertEventHandler(CTPTrader trader, OrderInsertEventArgs args);
}
