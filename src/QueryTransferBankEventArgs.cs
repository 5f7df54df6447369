/*
 * Args for a transfer bank query reply that keep only the base response fields; the data pointer
 * is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QueryTransferBankEventArgs : CTPEventArgs
    {
        internal QueryTransferBankEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void QueryTransferBankEventHandler(CTPTrader trader, QueryTransferBankEventArgs args);
}
