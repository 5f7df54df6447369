using System;

namespace GalraZo.CTPInterop
{
    public class DepthMarketDataEventArgs : EventArgs
    {
        public CThostFtdcDepthMarketDataField DepthMarketData;

        internal DepthMarketDataEventArgs(CThostFtdcDepthMarketDataField depthMarketData)            
        {
            this.DepthMarketData = depthMarketData;
        }
    }
}
