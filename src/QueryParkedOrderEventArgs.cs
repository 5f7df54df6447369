/*
 * Args for a parked-order query reply that keep only the base response fields; the data pointer is
 * not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QueryParkedOrderEventArgs : CTPEventArgs
    {
        internal QueryParkedOrderEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void QueryParkedOrderEventHandler(CTPTrader trader, QueryParkedOrderEventArgs args);
}
