using System;
using System.Text;
using System.Runtime.InteropServices;


namespace GalraZo.CTPInterop
{
    class PInvokeUtility<T> where T:new()
    {
        internal static T GetObjectFromIntPtr(IntPtr handler)
        {
            if (handler == IntPtr.Zero)
                return new T();
            else
                return (T)Marshal.PtrToStructure(handler, typeof(T));
        }

        internal static void SetObjectFromIntPtr(IntPtr handler, object o)
        {
            Marshal.PtrToStructure(handler, o);
        }
    }

    class PInvokeUtility
    {
        static Encoding encodingGB2312 = Encoding.GetEncoding(936);

        internal static string GetGB2312String(byte[] str)
        {
            if (str == null)
                return "";
            else
            {
                byte[] byteUnicode = Encoding.Convert(encodingGB2312, Encoding.Unicode, str);
                return Encoding.Unicode.GetString(byteUnicode).TrimEnd('\0');
            }

        }
    }

}
