/*
 * Carries a login reply struct plus base response fields; Sender is whatever the caller passes,
 * which the market-data listener sets to the raw login pointer.
 */
namespace GalraZo.CTPInterop
{
    public class UserLoginEventArgs : CTPEventArgs
    {
        public object Sender;
        public CThostFtdcRspUserLoginField UserLoginField;

        internal UserLoginEventArgs(object sender, CTPResponseInfo rspInfo, int requestID, bool islast, CThostFtdcRspUserLoginField userLoginField) :
           base(rspInfo, requestID, islast)
        {
            this.Sender = sender;
            this.UserLoginField = userLoginField;
        }
    }

    public delegate void UserLoginEventHandler(object sender, UserLoginEventArgs args);
}
