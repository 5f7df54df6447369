namespace GalraZo.CTPInterop
{
    public class ReturnTradeEventArgs : CTPEventArgs
    {
        public CThostFtdcTradeField Trade;

        internal ReturnTradeEventArgs(CThostFtdcTradeField trade)
        {
            this.Trade = trade;
        }
    }
}
