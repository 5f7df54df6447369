/*
 * Carries the heartbeat time lapse. The integer constructor uses the empty base, so ResponseInfo
 * is null; the pointer constructor leaves TimeLapse at 0.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class HeartBeatWarningEventArgs : CTPEventArgs
    {
        public int TimeLapse;

        internal HeartBeatWarningEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        { }

        internal HeartBeatWarningEventArgs(int nTimeLapse)
        {
            this.TimeLapse = nTimeLapse;
        }
    }

    public delegate void HeartBeatWarningEventHandler(object sender, HeartBeatWarningEventArgs args);
}
