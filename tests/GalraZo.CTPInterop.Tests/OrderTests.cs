/*
 * Tests order entry, cancellation, trade and position queries on trader sessions logged in to the
 * test front. Each test logs in a fixed investor through LoggedIn and sends requests. Results are
 * collected with Await for one answer or AwaitAll for an answer set. Fill is used to make crossing
 * trades, and the resulting fills feed the account, position and commission numbers that later
 * queries are checked against. Different tests use different investor IDs, so the positions one
 * test builds don't show up in another test's account queries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using static GalraZo.CTPInterop.Tests.Front;

namespace GalraZo.CTPInterop.Tests
{
    public class OrderTests
    {
        [Fact]
        public void InsertOrder_CrossingTheBook_TradesWhole()
        {
            using (var trader = LoggedIn("000002"))
            {
                // The handler appends every order return under a lock, so the full sequence of
                // states can be checked after Await returns.
                var orders = new List<CThostFtdcOrderField>();
                // The predicate keeps Await waiting past the first return, which reports the order
                // as queued, until a return reports it fully traded.
                var traded = Await<ReturnOrderEventArgs>(h => trader.ReturnOrderResponse += (t, a) => { lock (orders) orders.Add(a.Order); h(a); },
                    () => trader.InsertOrder("SR505", 9000, CTPDirectionType.Buy, 2, trader.CurrentOrderRef, OffsetFlagType.Open, "CZCE"),
                    a => a.Order.OrderStatus == OrderStatusType.AllTraded).Order;
                // A buy at 9000 crosses the book, so exactly two returns are expected: queued,
                // then fully traded.
                Assert.Equal(new[] { OrderStatusType.NoTradeQueueing, OrderStatusType.AllTraded }, orders.Select(o => o.OrderStatus).ToArray());
                // The order is stamped with the session's OrderRef as text, so the reference
                // passed in is what comes back.
                Assert.Equal(trader.OrderRef.ToString(), traded.OrderRef);
                Assert.Equal(2, traded.VolumeTraded);

                // The trade and order queries are matched by OrderSysID, because the account may
                // hold fills from earlier tests.
                var trades = AwaitAll<QueryTradeEventArgs>(h => trader.QueryTradeResponse += (t, a) => h(a), trader.QueryTrade);
                var trade = trades.Single(t => t.Trade.OrderSysID == traded.OrderSysID).Trade;
                Assert.Equal(2, trade.Volume);
                var queried = AwaitAll<QueryOrderEventArgs>(h => trader.QueryOrderResponse += (t, a) => h(a), trader.QueryOrder);
                Assert.Contains(queried, o => o.Order.OrderSysID == traded.OrderSysID && o.Order.OrderStatus == OrderStatusType.AllTraded);

                // A second login for the same investor starts one above the current OrderRef. New
                // sessions therefore don't reuse references already sent.
                using (var again = LoggedIn("000002"))
                    Assert.Equal(trader.OrderRef + 1, again.OrderRef);
            }
        }

        [Fact]
        public void InsertOrder_StructForm_RestsUntilDeleted()
        {
            using (var trader = LoggedIn("000002"))
            {
                // The struct form fills every field itself. The offset and hedge flags sit in the
                // first byte of a five-byte array with the rest zero. AddCurrentOrderRef supplies
                // the reference. No ExchangeID is set.
                var input = new CThostFtdcInputOrderField
                {
                    BrokerID = Broker, InvestorID = "000002", UserID = "000002", InstrumentID = "m2505",
                    OrderRef = trader.AddCurrentOrderRef().ToString(), OrderPriceType = OrderPriceType.LimitPrice,
                    Direction = CTPDirectionType.Buy, CombOffsetFlag = new byte[] { (byte)OffsetFlagType.Open, 0, 0, 0, 0 },
                    CombHedgeFlag = new byte[] { (byte)HedgeFlagType.Speculation, 0, 0, 0, 0 }, LimitPrice = 1000,
                    VolumeTotalOriginal = 1, TimeCondition = TimeConditionType.GFD, VolumeCondition = VolumeConditionType.AV, MinVolume = 1
                };
                // Buying at 1000 does not cross the book, so the first return leaves the order
                // queued.
                var resting = Await<ReturnOrderEventArgs>(h => trader.ReturnOrderResponse += (t, a) => h(a), () => trader.InsertOrder(input)).Order;
                Assert.Equal(OrderStatusType.NoTradeQueueing, resting.OrderStatus);
                // The front fills in DCE as the exchange for m2505 although the input left it
                // empty.
                Assert.Equal("DCE", resting.ExchangeID);

                // The cancel is matched by OrderSysID. The predicate skips any return that is not
                // yet Canceled.
                var canceled = Await<ReturnOrderEventArgs>(h => trader.ReturnOrderResponse += (t, a) => h(a), () => trader.DeleteOrder(resting),
                    a => a.Order.OrderStatus == OrderStatusType.Canceled).Order;
                Assert.Equal(resting.OrderSysID, canceled.OrderSysID);

                // A trader that was never initialised rejects the insert at once with a negative
                // return, so no event needs to be awaited.
                using (var unconnected = new CTPTrader(Broker, "000002"))
                    Assert.True(unconnected.InsertOrder(input) < 0);
                input.InvestorID = "10000001";
                // An InvestorID that differs from the logged-in one is also refused by a negative
                // return value.
                Assert.True(trader.InsertOrder(input) < 0);
            }
        }

        [Fact]
        public void DeleteOrder_UnknownOrFinished_AnswersError()
        {
            using (var trader = LoggedIn("000002"))
            {
                // This OrderSysID is not known to the front, so the cancel is answered with an
                // error on OrderActionResponse.
                var unknown = new CThostFtdcOrderField { ExchangeID = "DCE", OrderSysID = "999999" };
                var notFound = Await<OrderActionEventArgs>(h => trader.OrderActionResponse += (t, a) => h(a), () => trader.DeleteOrder(unknown));
                Assert.Equal("CTP:撤单找不到相应报单", notFound.ResponseInfo.Message);

                // A crossing buy that fills at once gives an order that can no longer be
                // cancelled. Only its exchange and system ID are copied into the cancel request.
                var filled = Fill(trader, "SR505", CTPDirectionType.Buy, OffsetFlagType.Open, 1, 9000);
                var finished = new CThostFtdcOrderField { ExchangeID = filled.ExchangeID, OrderSysID = filled.OrderSysID };
                var refused = Await<OrderActionEventArgs>(h => trader.OrderActionResponse += (t, a) => h(a), () => trader.DeleteOrder(finished));
                Assert.Equal("CTP:报单已全成交或已撤销，不能再撤", refused.ResponseInfo.Message);
            }
        }

        [Theory]
        [InlineData("xx0000", "", OffsetFlagType.Open, 1, "CTP:找不到合约")]
        [InlineData("rb2505", "DCE", OffsetFlagType.Open, 1, "CTP:找不到合约")]
        [InlineData("rb2505", "", OffsetFlagType.Open, 0, "CTP:报单字段有误")]
        [InlineData("IF2503", "", OffsetFlagType.Close, 1000, "CTP:平仓量超过持仓量")]
        [InlineData("IF2503", "", OffsetFlagType.Open, 100000, "CTP:资金不足")]
        public void InsertOrder_Rejected_AnswersErrorTwice(string instrument, string exchange, OffsetFlagType flag, int volume, string message)
        {
            using (var trader = LoggedIn("000002"))
            {
                OrderInsertEventArgs response = null;
                // This handler captures OrderInsertResponse, which is never awaited. The assertion
                // on it below assumes that answer has arrived by the time the error return is
                // seen.
                trader.OrderInsertResponse += (t, a) => response = a;
                var error = Await<ErrorReturnOrderInsertEventArgs>(h => trader.ErrorReturnOrderInsertResponse += (t, a) => h(a),
                    () => trader.InsertOrder(instrument, 3000, CTPDirectionType.Sell, volume, trader.CurrentOrderRef, flag, exchange));
                // Both channels must carry the same message, and the error return echoes the
                // rejected instrument.
                Assert.Equal(message, error.ResponseInfo.Message);
                Assert.Equal(instrument, error.Order.InstrumentID);
                Assert.Equal(message, response.ResponseInfo.Message);
            }
        }

        [Fact]
        public void InsertArbitrageOrder_FillsBothLegsAndRecordsCombination()
        {
            using (var trader = LoggedIn("000004"))
            {
                var legs = new List<CThostFtdcTradeField>();
                // The arbitrage order yields one trade per leg, so the countdown starts at two and
                // the wait allows up to 5000 ms for both.
                var both = new CountdownEvent(2);
                trader.ReturnTradeResponse += (t, a) => { lock (legs) legs.Add(a.Trade); both.Signal(); };
                // For a spread, a buy should buy the first named leg (m2505) and sell the second
                // (m2509).
                trader.InsertArbitrageOrder("SP m2505&m2509", 0, CTPDirectionType.Buy, 1, OffsetFlagType.Open, "1");
                Assert.True(both.Wait(5000));
                var m2505 = legs.Single(t => t.InstrumentID == "m2505");
                var m2509 = legs.Single(t => t.InstrumentID == "m2509");
                Assert.Equal(CTPDirectionType.Buy, m2505.Direction);
                Assert.Equal(CTPDirectionType.Sell, m2509.Direction);

                var details = AwaitAll<QueryInvestorPositionCombineDetailEventArgs>(h => trader.QueryInvestorPositionCombineDetailResponse += (t, a) => h(a),
                    trader.QueryInvestorPositionCombineDetail).Select(a => a.PositionCombineDetail).Where(d => d.TradeID == m2505.TradeID || d.TradeID == m2509.TradeID).ToList();
                // Exactly two details must remain, with leg IDs 0 and 1. That also makes the two
                // indexes used below valid.
                Assert.Equal(new[] { 0, 1 }, details.Select(d => d.LegID).OrderBy(l => l));
                Assert.All(details, d => Assert.Equal("SP m2505&m2509", d.CombInstrumentID));
                // Both legs share one ComTradeID, which ties them to the same combination.
                Assert.Equal(details[0].ComTradeID, details[1].ComTradeID);
            }
        }

        [Fact]
        public void Queries_FollowOpenAndClose()
        {
            using (var trader = LoggedIn("000003"))
            {
                // The open buys 2 lots crossing at 9000. The close sells 1 of today's lots at
                // limit 1, so it crosses at whatever bid is quoted.
                var open = Fill(trader, "rb2505", CTPDirectionType.Buy, OffsetFlagType.Open, 2, 9000);
                var close = Fill(trader, "rb2505", CTPDirectionType.Sell, OffsetFlagType.CloseToday, 1, 1);
                // Commission is the fill prices summed over lots, times 10, times 0.0001. With an
                // open at 3500 and a close at 3499 this gives (7000 + 3499) × 10 × 0.0001 =
                // 10.499.
                double commission = (open.Price * 2 + close.Price) * 10 * 0.0001;
                double closeProfit = (close.Price - open.Price) * 10;  // the last price is the close's, so the lot held shows as much
                // Margin covers the one lot still held, at the open price, times 10, times the
                // 0.10 ratio. For an open at 3500 this is 3500.
                double margin = open.Price * 10 * 0.10;

                var account = Await<QueryTradingAccountEventArgs>(h => trader.QueryTradingAccountResponse += (t, a) => h(a), trader.QueryTradingAccount).Account;
                Assert.Equal(commission, account.Commission, 6);
                Assert.Equal(closeProfit, account.CloseProfit, 6);
                Assert.Equal(closeProfit, account.PositionProfit, 6);
                Assert.Equal(margin, account.CurrMargin, 6);
                // Close profit and position profit each equal closeProfit, so the balance counts
                // it twice. For the numbers above: 1000000 − 20 − 10.499 = 999969.501.
                Assert.Equal(1000000 + 2 * closeProfit - commission, account.Balance, 6);
                Assert.Equal(account.Balance - margin, account.Available, 6);

                // Only one position row is expected, so this investor must not trade rb2505 or
                // anything else in another test.
                var all = AwaitAll<QueryInvestorPositionEventArgs>(h => trader.QueryInvestorPositionResponse += (t, a) => h(a), trader.QueryInvestorPosition);
                var position = Assert.Single(all).InvestorPosition;
                Assert.Equal(PosiDirectionType.Long, position.PosiDirection);
                Assert.Equal(1, position.Position);
                Assert.Equal(2, position.OpenVolume);
                Assert.Equal(1, position.CloseVolume);
                Assert.Equal(margin, position.UseMargin, 6);
                // For an instrument with no position, the query still sends one answer, but its
                // field is empty with a null InstrumentID.
                var one = AwaitAll<QueryInvestorPositionEventArgs>(h => trader.QueryInvestorPositionResponse += (t, a) => h(a), () => trader.QueryInvestorPosition("m2505"));
                Assert.Null(Assert.Single(one).InvestorPosition.InstrumentID);

                // Of the two opened lots, one was closed, so a single detail row should remain
                // holding 1 lot at the open price.
                var detail = Assert.Single(AwaitAll<QueryInvestorPositionDetailEventArgs>(h => trader.QueryInvestorPositionDetailResponse += (t, a) => h(a),
                    trader.QueryInvestorPositionDetail)).PositionDetail;
                Assert.Equal(1, detail.Volume);
                Assert.Equal(open.Price, detail.OpenPrice);
            }
        }
    }
}
