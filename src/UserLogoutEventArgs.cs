/*
 * Args for a logout reply keeping only the base response fields; its handler type receives a
 * CTPTrader.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class UserLogoutEventArgs : CTPEventArgs
    {
        internal UserLogoutEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void UserLogoutEventHandler(CTPTrader trader, UserLogoutEventArgs args);
}
