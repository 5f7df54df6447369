/*
 * Args for a settlement confirmation reply that keep only the base response fields; the data
 * pointer is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class SettlementInfoConfirmEventArgs : CTPEventArgs
    {
        internal SettlementInfoConfirmEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void SettlementInfoConfirmEventHandler(CTPTrader trader, SettlementInfoConfirmEventArgs args);
}
