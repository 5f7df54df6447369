/*
 * Wraps a trading notice push; it derives from no base class, so no response info, request ID or
 * last flag accompany it.
 */
namespace GalraZo.CTPInterop
{
    public class ReturnTradingNoticeEventArgs
    {
        public CThostFtdcTradingNoticeInfoField TradingNoticeInfo;

        internal ReturnTradingNoticeEventArgs(CThostFtdcTradingNoticeInfoField tradingNoticeInfo)
        {
            this.TradingNoticeInfo = tradingNoticeInfo;
        }
    }

    public delegate void ReturnTradingNoticeEventHandler(CTPTrader trader, ReturnTradingNoticeEventArgs args);
}
