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
}
