/*
 * Wraps a queried market-data struct; it uses the empty base constructor, so ResponseInfo is null,
 * RequestID 0 and Islast false.
 */
namespace GalraZo.CTPInterop
{
    public class QueryDepthMarketDataEventArgs : CTPEventArgs
    {
        public CThostFtdcDepthMarketDataField DepthMarketData;

        internal QueryDepthMarketDataEventArgs(CThostFtdcDepthMarketDataField depthMarketData)             
        {
            this.DepthMarketData = depthMarketData;
        }
    }

    public delegate void QueryDepthMarketDataEventHandler(CTPTrader trader, QueryDepthMarketDataEventArgs args);
}
