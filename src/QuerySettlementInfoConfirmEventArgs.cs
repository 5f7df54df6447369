/*
 * Args for a settlement confirmation query reply that keep only the base response fields; the data
 * pointer is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class QuerySettlementInfoConfirmEventArgs : CTPEventArgs
    {
        internal QuerySettlementInfoConfirmEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void QuerySettlementInfoConfirmEventHandler(CTPTrader trader, QuerySettlementInfoConfirmEventArgs args);
}
