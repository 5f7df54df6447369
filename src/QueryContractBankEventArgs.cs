/*
 * Args for a contract bank query reply that keep only the base response fields; the data pointer
 * is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QueryContractBankEventArgs : CTPEventArgs
    {
        internal QueryContractBankEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void QueryContractBankEventHandler(CTPTrader trader, QueryContractBankEventArgs args);
}
