/*
 * Args for a parked-order action reply that keep only the base response fields; the data pointer
 * is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class ParkedOrderActionEventArgs : CTPEventArgs
    {
        internal ParkedOrderActionEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void ParkedOrderActionEventHandler(CTPTrader trader, ParkedOrderActionEventArgs args);
}
