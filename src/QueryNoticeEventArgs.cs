/*
 * Args for a notice query reply holding only the base response fields; the data pointer is
 * dropped.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QueryNoticeEventArgs : CTPEventArgs
    {
        internal QueryNoticeEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void QueryNoticeEventHandler(CTPTrader trader, QueryNoticeEventArgs args);
}
