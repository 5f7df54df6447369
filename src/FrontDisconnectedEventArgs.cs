/*
 * Carries the disconnect reason code. The integer constructor uses the empty base, so ResponseInfo
 * is null; the pointer constructor leaves Reason at 0.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class FrontDisconnectedEventArgs : CTPEventArgs
    {
        public int Reason;

        internal FrontDisconnectedEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }

        internal FrontDisconnectedEventArgs(int nReason)
        {
            this.Reason = nReason;
        }
    }

    public delegate void FrontDisconnectedEventHandler(object sender, FrontDisconnectedEventArgs args);
}
