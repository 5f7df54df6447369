using System;

namespace GalraZo.CTPInterop
{
    public class HeartBeatWarningEventArgs : CTPEventArgs
    {
        internal HeartBeatWarningEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }
    }

    public delegate void HeartBeatWarningEventHandler(object sender, HeartBeatWarningEventArgs args);
}
