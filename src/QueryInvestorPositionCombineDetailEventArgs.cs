using System;

namespace GalraZo.CTPInterop
{
    public class QueryInvestorPositionCombineDetailEventArgs : CTPEventArgs
    {
        internal QueryInvestorPositionCombineDetailEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }
}
