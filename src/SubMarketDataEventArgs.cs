/*
 * Wraps the instrument struct from a subscription reply; unlike most args here it carries no
 * response info, request ID or last flag.
 */
using System;

namespace GalraZo.CTPInterop
{
    public class SubMarketDataEventArgs : EventArgs
    {
        public CThostFtdcSubMarketDataField SubMarketData;

        internal SubMarketDataEventArgs(CThostFtdcSubMarketDataField subMarketData)
        {
            this.SubMarketData = subMarketData;
        }
    }

    public delegate void SubMarketDataEventHandler(object sender, SubMarketDataEventArgs args);
}
