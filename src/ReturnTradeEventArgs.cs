/*
 * Wraps a pushed trade; the empty base constructor leaves ResponseInfo null, RequestID 0 and
 * Islast false.
 */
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

    public delegate void ReturnTradeEventHandler(CTPTrader trader, ReturnTradeEventArgs args);
}
