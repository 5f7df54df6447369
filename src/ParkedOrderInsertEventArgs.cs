/*
 * Args for a parked-order insert reply that keep only the base response fields; the data pointer
 * is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class ParkedOrderInsertEventArgs : CTPEventArgs
    {
        internal ParkedOrderInsertEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void ParkedOrderInsertEventHandler(CTPTrader trader, ParkedOrderInsertEventArgs args);
}
