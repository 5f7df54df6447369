/*
 * Carries one trading code record from a query reply, with the response info, request ID and last
 * flag held by the base class.
 */
namespace GalraZo.CTPInterop
{
    public class QueryTradingCodeEventArgs : CTPEventArgs
    {
        public CThostFtdcTradingCodeField TradingCode;

        internal QueryTradingCodeEventArgs(CThostFtdcTradingCodeField tradingCode, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.TradingCode = tradingCode;
        }
    }

    public delegate void QueryTradingCodeEventHandler(CTPTrader trader, QueryTradingCodeEventArgs args);
}
