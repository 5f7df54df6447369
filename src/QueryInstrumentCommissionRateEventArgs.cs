/*
 * Carries one instrument commission-rate record from a query reply; the base class adds the
 * response info, request ID and Islast flag, which marks the final record of a reply series.
 */
namespace GalraZo.CTPInterop
{
    public class QueryInstrumentCommissionRateEventArgs : CTPEventArgs
    {
        public CThostFtdcInstrumentCommissionRateField InstrumentCommissionRate;

        internal QueryInstrumentCommissionRateEventArgs(CThostFtdcInstrumentCommissionRateField instrumentCommissionRate, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.InstrumentCommissionRate = instrumentCommissionRate;
        }
    }

    public delegate void QueryInstrumentCommissionRateEventHandler(CTPTrader trader, QueryInstrumentCommissionRateEventArgs args);
}
