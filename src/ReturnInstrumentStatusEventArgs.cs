/*
 * Wraps an instrument status push; it derives from no base, so it carries no response info,
 * request ID or last flag.
 */
namespace GalraZo.CTPInterop
{
    public class ReturnInstrumentStatusEventArgs
    {
        public CThostFtdcInstrumentStatusField InstrumentStatus;

        internal ReturnInstrumentStatusEventArgs(CThostFtdcInstrumentStatusField instrumentStatus)
        {
            this.InstrumentStatus = instrumentStatus;
        }
    }

    public delegate void ReturnInstrumentStatusEventHandler(CTPTrader trader, ReturnInstrumentStatusEventArgs args);
}
