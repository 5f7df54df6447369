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
}
