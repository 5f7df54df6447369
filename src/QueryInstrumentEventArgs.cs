/*
 * Carries one instrument record from a query reply, with the base class storing its response info,
 * request ID and last-record flag.
 */
namespace GalraZo.CTPInterop
{
    public class QueryInstrumentEventArgs : CTPEventArgs
    {
        public CThostFtdcInstrumentField Instrument;

        internal QueryInstrumentEventArgs(CThostFtdcInstrumentField instrument, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.Instrument = instrument;
        }
    }

    public delegate void QueryInstrumentEventHandler(CTPTrader trader, QueryInstrumentEventArgs args);
}
