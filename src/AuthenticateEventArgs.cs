/*
 * Carries an authentication reply together with the response info, request ID and last flag that
 * the base class stores; Sender is whatever object the creator passes.
 */
namespace GalraZo.CTPInterop
{
    public class AuthenticateEventArgs : CTPEventArgs
    {
        public object Sender;
        public CThostFtdcRspAuthenticateField AuthenticateField;

        internal AuthenticateEventArgs(object sender, CTPResponseInfo rspInfo, int requestID, bool islast, CThostFtdcRspAuthenticateField authenticateField) :
            base(rspInfo, requestID, islast)
        {
            this.Sender = sender;
            this.AuthenticateField = authenticateField;
        }
    }
}
