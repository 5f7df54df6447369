/*
 * Sends a market-data subscription for a list of symbols. Each symbol is copied into unmanaged
 * ANSI memory, the pointer array goes to the native call with its count, and every buffer is freed
 * once the call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace GalraZo.CTPInterop
{
    public partial class CTPMarketData : IDisposable
    {
        /// <summary>
        /// 订阅行情
        /// </summary>
        /// <param name="symbols"></param>
        public void SubscribeMarketData(string[] symbols)
        {
            IntPtr[] pArray = new IntPtr[symbols.Length];

            for (int i = 0; i < symbols.Length; i++)
            {
                // One unmanaged copy per symbol; pArray[i] matches symbols[i].
                pArray[i] = Marshal.StringToHGlobalAnsi(symbols[i]);
            }
            CTPWrapper.MarketDataSubscribeMarketData(_instance, pArray, symbols.Length);
            foreach (IntPtr p in pArray)
            {
                // The buffers are freed right after the call, so they are valid only during it.
                Marshal.FreeHGlobal(p);
            }
        }
    }
}
