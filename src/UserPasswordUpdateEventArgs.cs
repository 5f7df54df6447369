/*
 * Carries a user password update record from a reply, along with the response info, request ID and
 * last flag held by the base class.
 */
namespace GalraZo.CTPInterop
{
    public class UserPasswordUpdateEventArgs : CTPEventArgs
    {
        public CThostFtdcUserPasswordUpdateField UserPasswordUpdate;

        internal UserPasswordUpdateEventArgs(CThostFtdcUserPasswordUpdateField data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.UserPasswordUpdate = data;
        }
    }

    public delegate void UserPasswordUpdateEventHandler(CTPTrader trader, UserPasswordUpdateEventArgs args);
}
