/*
 * Args for a remove parked-order action reply that keep only the base response fields; the data
 * pointer is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class RemoveParkedOrderActionEventArgs : CTPEventArgs
    {
        internal RemoveParkedOrderActionEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void RemoveParkedOrderActionEventHandler(CTPTrader trader, RemoveParkedOrderActionEventArgs args);
}
