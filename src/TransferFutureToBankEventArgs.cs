/*
 * Args for a futures-to-bank transfer reply that keep only the base response fields; the data
 * pointer is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class TransferFutureToBankEventArgs : CTPEventArgs
    {
        internal TransferFutureToBankEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void TransferFutureToBankEventHandler(CTPTrader trader, TransferFutureToBankEventArgs args);
}
