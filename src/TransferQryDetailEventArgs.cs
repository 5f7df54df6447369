/*
 * Args for a transfer detail query reply that keep only the base response fields; the data pointer
 * is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class TransferQryDetailEventArgs : CTPEventArgs
    {
        internal TransferQryDetailEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void TransferQryDetailEventHandler(CTPTrader trader, TransferQryDetailEventArgs args);
}
