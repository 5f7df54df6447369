/*
 * Helpers that turn unmanaged data into managed values: a generic copier from a pointer into a
 * structure of type T, and a decoder for code-page 936 byte fields.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


namespace GalraZo.CTPInterop
{
    class PInvokeUtility<T> where T:new()
    {
        internal static T GetObjectFromIntPtr(IntPtr pointer)
        {
            // A zero pointer yields a freshly constructed default T instead of an exception.
            if (pointer == IntPtr.Zero)
                return new T();
            else
                return (T)Marshal.PtrToStructure(pointer, typeof(T));
        }

        internal static void SetObjectFromIntPtr(IntPtr pointer, object o)
        {
            Marshal.PtrToStructure(pointer, o);
        }
    }

    class PInvokeUtility
    {
        static Encoding encodingGB2312 = Encoding.GetEncoding(936);

        internal static string GetGB2312String(byte[] bytes)
        {
            if (bytes == null)
                return "";
            else
            {
                // The bytes are converted to UTF-16 first, and then trailing NUL padding is
                // trimmed.
                byte[] byteUnicode = Encoding.Convert(encodingGB2312, Encoding.Unicode, bytes);
                return Encoding.Unicode.GetString(byteUnicode).TrimEnd('\0');
            }

        }
    }

}
