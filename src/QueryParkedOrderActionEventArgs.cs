using System;

namespace GalraZo.CTPInterop
{
    public class QueryParkedOrderActionEventArgs : CTPEventArgs
    {
        internal QueryParkedOrderActionEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }
}
