/*
 * Tests the market-data client against the test front reached through the shared Front helpers.
 * Most tests log in with LoggedInMarketData, then fire one request while Await or Arrives hooks a
 * handler on the matching event. Depth snapshots come back on DepthMarketDataResponse. A Fill on a
 * separate trader account makes the front push a new tick, so ticks can be checked after trades
 * and after Dispose.
 */
using System.Collections.Generic;
using Xunit;
using static GalraZo.CTPInterop.Tests.Front;

namespace GalraZo.CTPInterop.Tests
{
    public class MarketDataTests
    {
        /// <summary>
        /// Connects, logs in as investor 000001 and fails the calling test unless the login answer
        /// carries ErrorID 0. The caller owns the returned client and must dispose it.
        /// </summary>
        static CTPMarketData LoggedInMarketData()
        {
            var md = MarketData();
            // The handler is hooked before Login runs, so an answer raised during the call is not
            // missed.
            var login = Await<UserLoginEventArgs>(h => md.UserLoginResponse += (s, a) => h(a), () => md.Login(Broker, "000001", ""));
            Assert.Equal(0, login.ResponseInfo.ErrorID);
            return md;
        }

        /// <summary>
        /// Subscribes to one instrument and returns the first depth snapshot raised after the
        /// request. Callers use it as the baseline price and volume before a trade.
        /// </summary>
        static CThostFtdcDepthMarketDataField Subscribe(CTPMarketData md, string instrument)
        {
            return Await<DepthMarketDataEventArgs>(h => md.DepthMarketDataResponse += (s, a) => h(a), () => md.SubscribeMarketData(new[] { instrument })).DepthMarketData;
        }

        [Fact]
        public void Init_ConnectsToFront()
        {
            using (var md = MarketData())
                Assert.True(md.IsConnect);
        }

        [Fact]
        public void Login_StartsSession()
        {
            using (var md = LoggedInMarketData())
            {
                Assert.True(md.IsLogin);
                // A session from this front reports FrontID 1 and a non-zero SessionID.
                Assert.Equal(1, md.FrontID);
                Assert.NotEqual(0, md.SessionID);
            }
        }

        [Fact]
        public void SubscribeMarketData_AnswersEachAndSendsKnownSnapshots()
        {
            using (var md = LoggedInMarketData())
            {
                var answered = new List<string>();
                var ticks = new List<string>();
                // These handlers are hooked before Subscribe. They therefore record every answer
                // and tick from both requests below, and lock the lists they share with the
                // assertions.
                md.SubMarketDataResponse += (s, a) => { lock (answered) answered.Add(a.SubMarketData.InstrumentID); };
                md.DepthMarketDataResponse += (s, a) => { lock (ticks) ticks.Add(a.DepthMarketData.InstrumentID); };
                var snapshot = Subscribe(md, "IF2503");
                // The snapshot quotes its ask 0.2 above the last price, compared to 6 decimal
                // places. For example, a last price of 3900.0 should give an ask of 3900.2.
                Assert.Equal(snapshot.LastPrice + 0.2, snapshot.AskPrice1, 6);
                // An unknown instrument gets a subscribe answer but no depth snapshot, so Arrives
                // must report that no tick came.
                Assert.False(Arrives<DepthMarketDataEventArgs>(h => md.DepthMarketDataResponse += (s, a) => h(a), () => md.SubscribeMarketData(new[] { "zz0000" })));
                // Both instruments are answered in request order, but only IF2503 produced a tick.
                Assert.Equal(new[] { "IF2503", "zz0000" }, answered);
                Assert.Equal(new[] { "IF2503" }, ticks);
            }
        }

        [Fact]
        public void Fill_SendsNewTickToSubscribers()
        {
            using (var md = LoggedInMarketData())
            using (var trader = LoggedIn("000002"))
            {
                // The baseline snapshot is taken before the trade so the tick can be compared with
                // it.
                var before = Subscribe(md, "rb2505");
                // Fill buys 3 lots at 9000, which crosses the book. The tick that follows should
                // trade at the earlier ask and add the 3 lots to the volume, so a volume of 120
                // should become 123.
                var tick = Await<DepthMarketDataEventArgs>(h => md.DepthMarketDataResponse += (s, a) => h(a),
                    () => Fill(trader, "rb2505", CTPDirectionType.Buy, OffsetFlagType.Open, 3, 9000)).DepthMarketData;
                Assert.Equal(before.AskPrice1, tick.LastPrice);
                Assert.Equal(before.Volume + 3, tick.Volume);
            }
        }

        [Fact]
        public void Subscribe_BeforeLogin_RaisesErrorResponse()
        {
            using (var md = MarketData())
            {
                // No login is done, so the subscription is refused through ErrorResponse rather
                // than SubMarketDataResponse.
                var error = Await<ErrorEventArgs>(h => md.ErrorResponse += (s, a) => h(a), () => md.SubscribeMarketData(new[] { "rb2505" }));
                Assert.Equal("CTP:还没有登录", error.ResponseInfo.Message);
            }
        }

        [Fact]
        public void Dispose_StopsTicks()
        {
            using (var trader = LoggedIn("000002"))
            {
                // This client is created outside a using block because it is disposed in the
                // middle of the test, while the trader account stays open to make a trade.
                var md = LoggedInMarketData();
                Subscribe(md, "rb2505");
                md.Dispose();
                // After Dispose, a new trade on the subscribed instrument must not raise a tick.
                Assert.False(Arrives<DepthMarketDataEventArgs>(h => md.DepthMarketDataResponse += (s, a) => h(a),
                    () => Fill(trader, "rb2505", CTPDirectionType.Buy, OffsetFlagType.Open, 1, 9000)));
            }
        }
    }
}
