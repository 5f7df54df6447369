/*
 * Args for a parked-order action query reply that keep only the base response fields; the data
 * pointer is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QueryParkedOrderActionEventArgs : CTPEventArgs
    {
        internal QueryParkedOrderActionEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void QueryParkedOrderActionEventHandler(CTPTrader trader, QueryParkedOrderActionEventArgs args);
}
