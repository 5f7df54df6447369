namespace GalraZo.CTPInterop
{
    public class UserPasswordUpdateEventArgs : CTPEventArgs
    {
        public CThostFtdcUserPasswordUpdateField field;

        internal UserPasswordUpdateEventArgs(CThostFtdcUserPasswordUpdateField data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.field = data;
        }
    }

    public delegate void UserPasswordUpdateEventHandler(CTPTrader trader, UserPasswordUpdateEventArgs args);
}
