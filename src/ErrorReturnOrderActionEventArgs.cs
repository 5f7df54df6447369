/*
 * Args for an order-action error return raised to CTPTrader handlers; it keeps the base response
 * fields and discards the data pointer.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class ErrorReturnOrderActionEventArgs : CTPEventArgs
    {
        internal ErrorReturnOrderActionEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void ErrorReturnOrderActionEventHandler(CTPTrader trader, ErrorReturnOrderActionEventArgs args);
}
