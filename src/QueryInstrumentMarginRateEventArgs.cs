/*
 * Carries one instrument margin-rate record, exposed under the field name MarginRatio, together
 * with the response info, request ID and last flag held by the base.
 */
namespace GalraZo.CTPInterop
{
    public class QueryInstrumentMarginRateEventArgs : CTPEventArgs
    {
        public CThostFtdcInstrumentMarginRateField MarginRatio;

        internal QueryInstrumentMarginRateEventArgs(CThostFtdcInstrumentMarginRateField data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.MarginRatio = data;
        }
    }

    public delegate void QueryInstrumentMarginRateEventHandler(CTPTrader trader, QueryInstrumentMarginRateEventArgs args);
}
