/*
 * Tests connection, authentication, login, password change, settlement and reference-data queries
 * of the trader client against the test front. Tests get a session from Connected or LoggedIn,
 * then capture answers with Await, AwaitAll or Arrives as each request is sent. Investor 000001
 * never trades, so its account and settlement figures stay at the starting million. Investor
 * 000004 has its password changed and changed back within one test.
 */
using System;
using System.Linq;
using Xunit;
using static GalraZo.CTPInterop.Tests.Front;

namespace GalraZo.CTPInterop.Tests
{
    public class TraderTests
    {
        [Fact]
        public void Init_ConnectsToFront()
        {
            using (var trader = Connected("000001"))
                Assert.True(trader.IsConnect);
        }

        [Fact]
        public void Init_WithoutFront_NeverConnects()
        {
            // This trader is built directly rather than through Connected, so it can be
            // initialised with no front addresses.
            using (var trader = new CTPTrader(Broker, "000001"))
            {
                // With an empty front list no connection is made, so Arrives must report that
                // FrontConnectedResponse never fired.
                Assert.False(Arrives<FrontConnectedEventArgs>(h => trader.FrontConnectedResponse += (s, a) => h(a), () => trader.Init(new string[0])));
                Assert.False(trader.IsConnect);
            }
        }

        [Theory]
        [InlineData(AuthCode, 0, "")]
        [InlineData("1234", 63, "CTP:客户端认证失败")]
        public void Authenticate_ChecksAuthCode(string authCode, int errorID, string message)
        {
            using (var trader = Connected("000001"))
            {
                var answer = Await<AuthenticateEventArgs>(h => trader.AuthenticateResponse += (s, a) => h(a),
                    () => trader.Authenticate(Broker, "000001", "", authCode, AppID));
                Assert.Equal(errorID, answer.ResponseInfo.ErrorID);
                Assert.Equal(message, answer.ResponseInfo.Message);
                // The AppID is echoed back in both cases, so callers can match the answer to their
                // request.
                Assert.Equal(AppID, answer.AuthenticateField.AppID);
            }
        }

        [Fact]
        public void Login_StartsSessionAndPushesInstrumentStatus()
        {
            using (var trader = Connected("000001"))
            {
                // The instrument-status push is awaited instead of the login answer, because the
                // front sends it after a successful login.
                var status = Await<ReturnInstrumentStatusEventArgs>(h => trader.ReturnInstrumentStatusResponse += (s, a) => h(a),
                    () => trader.Login(Broker, "000001", Password));
                // Continous is spelled as in the enum being compared.
                Assert.Equal(InstrumentStatusType.Continous, status.InstrumentStatus.InstrumentStatus);
                Assert.True(trader.IsLogin);
                Assert.NotEqual(0, trader.SessionID);
                Assert.Equal(1, trader.FrontID);
                // A fresh session for an investor that has sent no orders starts with OrderRef 1.
                Assert.Equal(1, trader.OrderRef);
            }
        }

        [Fact]
        public void Login_WrongPassword_AnswersError()
        {
            using (var trader = Connected("000001"))
            {
                var answer = Await<UserLoginEventArgs>(h => trader.UserLoginResponse += (s, a) => h(a), () => trader.Login(Broker, "000001", "654321"));
                // A wrong password gets ErrorID 3. The answer still names the user and leaves the
                // client logged out.
                Assert.Equal(3, answer.ResponseInfo.ErrorID);
                Assert.Equal("CTP:不合法的登录", answer.ResponseInfo.Message);
                Assert.Equal("000001", answer.UserLoginField.UserID);
                Assert.False(trader.IsLogin);
            }
        }

        [Fact]
        public void UserPasswordUpdate_ChecksOldPasswordAndChangesIt()
        {
            using (var trader = LoggedIn("000004"))
            {
                // Every call hooks a fresh handler and waits for the next answer. The handlers
                // stay attached, but each Await only takes the answer to its own request.
                Func<string, string, UserPasswordUpdateEventArgs> update = (oldPassword, newPassword) => Await<UserPasswordUpdateEventArgs>(
                    h => trader.UserPasswordUpdateResponse += (t, a) => h(a), () => trader.UserPasswordUpdate(oldPassword, newPassword));
                // An old password that does not match is refused with a message, and the password
                // stays the same.
                Assert.Equal("CTP:原口令不匹配", update("000000", "abcdef").ResponseInfo.Message);
                Assert.Equal(0, update(Password, "abcdef").ResponseInfo.ErrorID);
                using (var again = Connected("000004"))
                {
                    // After the change, a new connection using the old password must be refused.
                    var refused = Await<UserLoginEventArgs>(h => again.UserLoginResponse += (s, a) => h(a), () => again.Login(Broker, "000004", Password));
                    Assert.NotEqual(0, refused.ResponseInfo.ErrorID);
                }
                // Logging in with the new password works. That session is disposed at once since
                // it is only a check.
                LoggedIn("000004", "abcdef").Dispose();
                // The original password is set again so later logins of 000004 with the default
                // password still succeed.
                Assert.Equal(0, update("abcdef", Password).ResponseInfo.ErrorID);
            }
        }

        [Fact]
        public void SettlementInfoConfirm_IsConfirmed()
        {
            using (var trader = LoggedIn("000001"))
            {
                var answer = Await<SettlementInfoConfirmEventArgs>(h => trader.SettlementInfoConfirmResponse += (t, a) => h(a), trader.SettlementInfoConfirm);
                Assert.Equal(0, answer.ResponseInfo.ErrorID);
            }
        }

        [Fact]
        public void QuerySettlementInfo_AnswersTodaysStatementInChunks()
        {
            using (var trader = LoggedIn("000001"))
            {
                // The statement arrives in chunks numbered from 1 without gaps. Their GB2312 bytes
                // are decoded and joined in order to rebuild the full text.
                var chunks = AwaitAll<QuerySettlementInfoEventArgs>(h => trader.QuerySettlementInfoResponse += (t, a) => h(a), trader.QuerySettlementInfo);
                Assert.Equal(Enumerable.Range(1, chunks.Count), chunks.Select(c => c.SettlementInfo.SequenceNo));
                string statement = string.Concat(chunks.Select(c => GB2312(c.SettlementInfo.Content)));
                Assert.Contains("投资者: 000001", statement);
                // The opening balance shown matches the 1000000 the untouched account reports.
                Assert.Contains("期初结存: 1000000.00", statement);

                // Asking for today's date returns the same statement as asking with no date.
                var today = AwaitAll<QuerySettlementInfoEventArgs>(h => trader.QuerySettlementInfoResponse += (t, a) => h(a), () => trader.QuerySettlementInfo(DateTime.Now));
                Assert.Equal(statement, string.Concat(today.Select(c => GB2312(c.SettlementInfo.Content))));
                // For a day with no statement the front still sends one answer, with null content.
                var otherDay = AwaitAll<QuerySettlementInfoEventArgs>(h => trader.QuerySettlementInfoResponse += (t, a) => h(a), () => trader.QuerySettlementInfo(DateTime.Now.AddDays(-3)));
                Assert.Null(Assert.Single(otherDay).SettlementInfo.Content);
            }
        }

        [Fact]
        public void QueryTradingAccount_AnswersUntouchedAccount()
        {
            using (var trader = LoggedIn("000001"))
            {
                var account = Await<QueryTradingAccountEventArgs>(h => trader.QueryTradingAccountResponse += (t, a) => h(a), trader.QueryTradingAccount).Account;
                Assert.Equal("000001", account.AccountID);
                Assert.Equal(1000000, account.PreBalance);
                Assert.Equal(1000000, account.Balance);
                Assert.Equal(1000000, account.Available);
            }
        }

        [Fact]
        public void QueryInvestor_AnswersLoggedInInvestor()
        {
            using (var trader = LoggedIn("000001"))
            {
                var answer = Assert.Single(AwaitAll<QueryInvestorEventArgs>(h => trader.QueryInvestorResponse += (t, a) => h(a), trader.QueryInvestor));
                Assert.Equal("000001", answer.Investor.InvestorID);
                Assert.Equal("Investor One", answer.Investor.InvestorName);
            }
        }

        [Fact]
        public void QueryTradingCode_AnswersOneCodePerExchange()
        {
            using (var trader = LoggedIn("000001"))
            {
                var codes = AwaitAll<QueryTradingCodeEventArgs>(h => trader.QueryTradingCodeResponse += (t, a) => h(a), trader.QueryTradingCode);
                Assert.Equal(new[] { "SHFE", "DCE", "CZCE", "CFFEX" }, codes.Select(c => c.TradingCode.ExchangeID));
                Assert.All(codes, c => Assert.Equal("000001", c.TradingCode.InvestorID));
            }
        }

        [Fact]
        public void QueryExchange_AnswersTheOneAsked()
        {
            using (var trader = LoggedIn("000001"))
            {
                int alsoHeard = 0;
                // This handler is hooked before the one Await adds. The count checks that a single
                // answer, also flagged as last, comes for the one exchange asked.
                trader.QueryExchangeResponse += (t, a) => alsoHeard++;
                var exchange = Await<QueryExchangeEventArgs>(h => trader.QueryExchangeResponse += (t, a) => h(a), () => trader.QueryExchange("DCE"));
                Assert.Equal("Dalian Commodity Exchange", exchange.Exchange.ExchangeName);
                Assert.True(exchange.Islast);
                Assert.Equal(1, alsoHeard);
            }
        }

        [Fact]
        public void QueryInstrument_AnswersOneOrAll()
        {
            using (var trader = LoggedIn("000001"))
            {
                // A named instrument gives exactly one answer. For IF2503 that answer reports
                // CFFEX and a volume multiple of 300.
                var one = Assert.Single(AwaitAll<QueryInstrumentEventArgs>(h => trader.QueryInstrumentResponse += (t, a) => h(a), () => trader.QueryInstrument("IF2503")));
                Assert.Equal(300, one.Instrument.VolumeMultiple);
                Assert.Equal("CFFEX", one.Instrument.ExchangeID);
                // An empty instrument ID lists every instrument, including the m2505&m2509 spread
                // as a combination.
                var all = AwaitAll<QueryInstrumentEventArgs>(h => trader.QueryInstrumentResponse += (t, a) => h(a), () => trader.QueryInstrument(""));
                Assert.Contains(all, i => i.Instrument.InstrumentID == "SP m2505&m2509" && i.Instrument.ProductClass == ProductClassType.Combination);
                Assert.True(all.Count > 2);
            }
        }

        [Fact]
        public void QueryInstrumentMarginRate_AnswersInstrumentsRate()
        {
            using (var trader = LoggedIn("000001"))
            {
                var rate = Await<QueryInstrumentMarginRateEventArgs>(h => trader.QueryInstrumentMarginRateResponse += (t, a) => h(a),
                    () => trader.QueryInstrumentMarginRate(Broker, "rb2505", "000001", HedgeFlagType.Speculation)).MarginRatio;
                Assert.Equal("rb2505", rate.InstrumentID);
                // The rb2505 margin ratio of 0.10 is the same one the position test uses for its
                // margin.
                Assert.Equal(0.10, rate.LongMarginRatioByMoney);
                Assert.Equal(HedgeFlagType.Speculation, rate.HedgeFlag);
            }
        }

        [Fact]
        public void QueryInstrumentCommissionRate_AnswersInstrumentsRate()
        {
            using (var trader = LoggedIn("000001"))
            {
                var rate = Await<QueryInstrumentCommissionRateEventArgs>(h => trader.QueryInstrumentCommissionRateResponse += (t, a) => h(a),
                    () => trader.QueryInstrumentCommissionRate(Broker, "m2505", "000001")).InstrumentCommissionRate;
                Assert.Equal("m2505", rate.InstrumentID);
                Assert.Equal(1.5, rate.OpenRatioByVolume);
            }
        }

        [Fact]
        public void QueryDepthMarketData_AnswersQuoteAroundLast()
        {
            using (var trader = LoggedIn("000001"))
            {
                var quote = Await<QueryDepthMarketDataEventArgs>(h => trader.QueryDepthMarketDataResponse += (t, a) => h(a), () => trader.QueryDepthMarketData("SR505")).DepthMarketData;
                Assert.Equal("SR505", quote.InstrumentID);
                // SR505 is quoted one price unit either side of its last price. A last price of
                // 5800 gives bid 5799 and ask 5801.
                Assert.Equal(quote.LastPrice - 1, quote.BidPrice1);
                Assert.Equal(quote.LastPrice + 1, quote.AskPrice1);
            }
        }

        [Fact]
        public void Query_BeforeLogin_RaisesErrorResponse()
        {
            using (var trader = Connected("000001"))
            {
                // Connected but not logged in, so the query is refused on ErrorResponse with a
                // non-zero ErrorID.
                var error = Await<ErrorEventArgs>(h => trader.ErrorResponse += (s, a) => h(a), () => trader.QueryExchange(""));
                Assert.Equal("CTP:还没有登录", error.ResponseInfo.Message);
                Assert.NotEqual(0, error.ResponseInfo.ErrorID);
            }
        }

        [Fact]
        public void Dispose_StopsAllEvents()
        {
            // No using block here, since the test has to dispose the trader and then keep watching
            // its events.
            var trader = LoggedIn("000001");
            int answers = 0;
            trader.QueryInstrumentResponse += (t, a) => answers++;
            trader.QueryInstrument("");
            trader.Dispose();
            // The counter is read after Dispose. Any answer raised during the 300 ms that follows
            // would raise it and fail the check.
            int seen = answers;
            System.Threading.Thread.Sleep(300);
            Assert.Equal(seen, answers);
        }
    }
}
