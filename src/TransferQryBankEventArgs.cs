/*
 * Args for a bank balance transfer query reply that keep only the base response fields; the data
 * pointer is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class TransferQryBankEventArgs : CTPEventArgs
    {
        internal TransferQryBankEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void TransferQryBankEventHandler(CTPTrader trader, TransferQryBankEventArgs args);
}
