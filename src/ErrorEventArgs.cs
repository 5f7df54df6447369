/*
 * Error event args holding only the base response info; the data pointer argument is not stored.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class ErrorEventArgs : CTPEventArgs
    {
        internal ErrorEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs args);
}
