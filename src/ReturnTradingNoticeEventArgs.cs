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
}
