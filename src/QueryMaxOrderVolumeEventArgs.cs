/*
 * Args for a max order volume reply that keep only the base response fields; the data pointer is
 * not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QueryMaxOrderVolumeEventArgs : CTPEventArgs
    {
        internal QueryMaxOrderVolumeEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void QueryMaxOrderVolumeEventHandler(CTPTrader trader, QueryMaxOrderVolumeEventArgs args);
}
