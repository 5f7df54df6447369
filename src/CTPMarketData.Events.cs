/*
 * Declares the events that the nested listener raises after converting native callback data; a
 * null check guards every raise, so an event without subscribers is skipped.
 */
namespace GalraZo.CTPInterop
{
    public partial class CTPMarketData
    {
        public event UserLoginEventHandler         UserLoginResponse;
        public event ErrorEventHandler             ErrorResponse;
        public event FrontConnectedEventHandler    FrontConnectedResponse;
        public event FrontDisconnectedEventHandler FrontDisconnectedResponse;
        public event HeartBeatWarningEventHandler  HeartBeatWarningResponse;
        /// <summary>
        /// Its handler type takes a CTPTrader as first parameter, unlike the others declared here.
        /// </summary>
        public event UserLogoutEventHandler        UserLogoutResponse;
        public event DepthMarketDataEventHandler   DepthMarketDataResponse;
        public event SubMarketDataEventHandler     SubMarketDataResponse;
    }
}
