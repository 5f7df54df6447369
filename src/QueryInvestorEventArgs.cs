using System;

namespace GalraZo.CTPInterop
{
    public class QueryInvestorEventArgs : CTPEventArgs
    {
        internal QueryInvestorEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }
}
