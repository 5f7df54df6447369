/*
 * Base for response event args, carrying the decoded response info, request ID and last-in-series
 * flag; the parameterless constructor leaves ResponseInfo null, RequestID 0 and Islast false.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class CTPEventArgs : EventArgs
    {
        public CTPResponseInfo ResponseInfo;

        public bool Islast;

        public int RequestID;

        internal CTPEventArgs(CTPResponseInfo rspInfo, int requestID, bool islast)
        {
            this.ResponseInfo = rspInfo;
            this.RequestID = requestID;
            this.Islast = islast;
        }

        internal CTPEventArgs() { }
    }
}
