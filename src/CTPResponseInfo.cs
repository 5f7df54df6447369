/*
 * Copies the error ID from a native response info struct and decodes its error message as GB2312
 * text into a managed string.
 */
using System;


namespace GalraZo.CTPInterop
{
    public class CTPResponseInfo
    {
        public int ErrorID;
        public string Message;

        internal CTPResponseInfo(IntPtr pRspInfo)
        {
            CThostFtdcRspInfoField rspInfo;
            rspInfo = PInvokeUtility<CThostFtdcRspInfoField>.GetObjectFromIntPtr(pRspInfo);
            this.ErrorID = rspInfo.ErrorID;
            this.Message = PInvokeUtility.GetGB2312String(rspInfo.ErrorMsg);
        }

    }
}
