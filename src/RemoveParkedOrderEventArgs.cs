/*
 * Args for a remove parked-order reply that keep only the base response fields; the data pointer
 * is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class RemoveParkedOrderEventArgs : CTPEventArgs
    {
        internal RemoveParkedOrderEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void RemoveParkedOrderEventHandler(CTPTrader trader, RemoveParkedOrderEventArgs args);
}
