/*
 * Args for a bank-to-futures transfer reply that keep only the base response fields; the data
 * pointer is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class TransferBankToFutureEventArgs : CTPEventArgs
    {
        internal TransferBankToFutureEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void TransferBankToFutureEventHandler(CTPTrader trader, TransferBankToFutureEventArgs args);
}
