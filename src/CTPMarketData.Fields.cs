/*
 * Holds the public identity fields and the private state of a CTPMarketData, with read-only views
 * of the connection and login flags that the listener callbacks set.
 */
using System;

namespace GalraZo.CTPInterop
{
    public partial class CTPMarketData
    {
        public string BrokerID    = "";
        public string InvestorID  = "";
        public string FrontAddress = "";
        /// <summary>
        /// FrontID and SessionID stay 0 until a successful login callback fills them.
        /// </summary>
        public int FrontID        = 0;
        public int SessionID      = 0;

        private bool isConnect    = false;
        private bool isLogin      = false;

        //内核部分=================================
        private IntPtr _instance = IntPtr.Zero;
        private CTPMarketDataListener _listener = null; 
        private int nRequestID = 0;

        public bool IsConnect
        {
            get { return isConnect; }
        }

        public bool IsLogin
        {
            get { return isLogin; }
        }
    }
}
