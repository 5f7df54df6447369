using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace GalraZo.CTPInterop.Tests
{
    /// <summary>
    /// The stand-in front of stubs/CTPWrapper, reached through CTPTrader and CTPMarketData as a program would.
    /// Each investor's account lives as long as the test process: 000001 is only read, 000002 places the
    /// order tests' orders, 000003 the account figures', 000004 changes its password and trades the spread.
    /// </summary>
    internal static class Front
    {
        public const string Address = "tcp://127.0.0.1:41205";
        public const string Broker = "9999";
        public const string Password = "123456";
        public const string AppID = "client_test_1.0";
        public const string AuthCode = "0000000000000000";
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        /// <summary>Hooks an event, sends the request and returns the first answer that fits.</summary>
        public static T Await<T>(Action<Action<T>> hook, Action request, Func<T, bool> fits = null)
        {
            var answer = new TaskCompletionSource<T>();
            hook(args => { if (fits == null || fits(args)) answer.TrySetResult(args); });
            request();
            Assert.True(answer.Task.Wait(Timeout), "no answer to " + typeof(T).Name);
            return answer.Task.Result;
        }

        /// <summary>Hooks a response event, sends the request and returns every answer up to the last.</summary>
        public static List<T> AwaitAll<T>(Action<Action<T>> hook, Action request) where T : CTPEventArgs
        {
            var answers = new List<T>();
            var last = new ManualResetEventSlim();
            hook(args => { lock (answers) { answers.Add(args); if (args.Islast) last.Set(); } });
            request();
            Assert.True(last.Wait(Timeout), "no last answer to " + typeof(T).Name);
            return answers;
        }

        /// <summary>Hooks an event and reports whether anything arrives within a short while after the action.</summary>
        public static bool Arrives<T>(Action<Action<T>> hook, Action action)
        {
            var arrived = new ManualResetEventSlim();
            hook(args => arrived.Set());
            action();
            return arrived.Wait(TimeSpan.FromMilliseconds(500));
        }

        public static CTPTrader Connected(string investor)
        {
            var trader = new CTPTrader(Broker, investor);
            Await<FrontConnectedEventArgs>(h => trader.FrontConnectedResponse += (s, a) => h(a), () => trader.Init(new[] { Address }));
            return trader;
        }

        public static CTPTrader LoggedIn(string investor, string password = Password)
        {
            var trader = Connected(investor);
            var login = Await<UserLoginEventArgs>(h => trader.UserLoginResponse += (s, a) => h(a), () => trader.Login(Broker, investor, password));
            Assert.Equal(0, login.ResponseInfo.ErrorID);
            return trader;
        }

        public static CTPMarketData MarketData()
        {
            var md = new CTPMarketData();
            Await<FrontConnectedEventArgs>(h => md.FrontConnectedResponse += (s, a) => h(a), () => md.Init(new[] { Address }));
            return md;
        }

        /// <summary>Places an order that crosses the book and returns its trade.</summary>
        public static CThostFtdcTradeField Fill(CTPTrader trader, string instrument, CTPDirectionType direction, OffsetFlagType flag, int volume, double price)
        {
            return Await<ReturnTradeEventArgs>(h => trader.ReturnTradeResponse += (t, a) => h(a),
                () => trader.InsertOrder(instrument, price, direction, volume, trader.CurrentOrderRef, flag, "")).Trade;
        }

        public static string GB2312(byte[] text)
        {
            return Encoding.GetEncoding(936).GetString(text).TrimEnd('\0');
        }
    }
}
