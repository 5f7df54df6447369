namespace GalraZo.CTPInterop
{
    public class TradingAccountPasswordUpdateEventArgs : CTPEventArgs
    {
        public CThostFtdcTradingAccountPasswordUpdateField field;

        internal TradingAccountPasswordUpdateEventArgs(CThostFtdcTradingAccountPasswordUpdateField data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.field = data;
        }
    }

    public delegate void TradingAccountPasswordUpdateEventHandler(CTPTrader trader, TradingAccountPasswordUpdateEventArgs args);
}
