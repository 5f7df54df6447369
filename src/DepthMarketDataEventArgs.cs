/*
 * Wraps one market-data tick struct for the DepthMarketDataResponse event; it has no response
 * info, request ID or last flag.
 */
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

    public delegate void DepthMarketDataEventHandler(object sender, DepthMarketDataEventArgs args);
}
