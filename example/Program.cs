/*
 * Runs one linear session against a single front address. It connects and logs in to market data,
 * subscribes one instrument and keeps its first tick, then connects and logs in to trading. It
 * buys one unit at that tick's ask price and finally queries the account and positions. Every
 * event handler signals one shared AutoResetEvent, and the main thread waits on it after each
 * request, so requests go out strictly one after another. An error answer or ten seconds of
 * silence ends the run with exit code 1.
 */
using System;
using System.Threading;

namespace GalraZo.CTPInterop.Example
{
    /// <summary>
    /// 示例：连接行情与交易前置，登录，订阅一个合约，下一笔单，再查询资金与持仓。
    /// Arguments: front address, broker, user, password.
    /// </summary>
    internal static class Program
    {
        const string Instrument = "rb2505";

        static int Main(string[] args)
        {
            string front = args.Length > 0 ? args[0] : "tcp://127.0.0.1:41205";
            string broker = args.Length > 1 ? args[1] : "9999";
            string user = args.Length > 2 ? args[2] : "000001";
            string password = args.Length > 3 ? args[3] : "123456";
            // Auto-reset: each Set releases a single WaitOne and the event then clears itself, so
            // every stage needs its own Set from a handler.
            var step = new AutoResetEvent(false);
            CThostFtdcDepthMarketDataField quote = new CThostFtdcDepthMarketDataField();
            bool failed = false;
            // Common completion path for answers. A nonzero ErrorID prints the error and latches
            // failed. The step is signalled either way, so the waiting thread wakes at once
            // instead of running into the timeout.
            Action<CTPResponseInfo> answered = info =>
            {
                if (info.ErrorID != 0) { Console.WriteLine("Error {0}: {1}", info.ErrorID, info.Message); failed = true; }
                step.Set();
            };
            // Returns true only when a signal arrives within ten seconds and no error has been
            // latched. failed is never cleared, so after one error every later wait returns false
            // as well.
            Func<string, bool> waitFor = what =>
            {
                if (step.WaitOne(TimeSpan.FromSeconds(10)) && !failed) return true;
                Console.WriteLine("No " + what + ", giving up.");
                return false;
            };

            using (var md = new CTPMarketData())
            using (var trader = new CTPTrader(broker, user))
            {
                md.FrontConnectedResponse += (s, e) => step.Set();
                md.UserLoginResponse += (s, e) => answered(e.ResponseInfo);
                md.DepthMarketDataResponse += (s, e) =>
                {
                    var d = e.DepthMarketData;
                    Console.WriteLine("Tick {0} {1}: last {2} bid {3} ask {4} volume {5}", d.InstrumentID, d.UpdateTime, d.LastPrice, d.BidPrice1, d.AskPrice1, d.Volume);
                    // The null InstrumentID of the initial quote marks the first tick; only that
                    // tick is stored and signalled, and later ticks just print.
                    if (quote.InstrumentID == null) { quote = d; step.Set(); }
                };
                trader.FrontConnectedResponse += (s, e) => step.Set();
                trader.UserLoginResponse += (s, e) =>
                {
                    Console.WriteLine("Logged in {0}/{1}: trading day {2}, session {3}", e.UserLoginField.BrokerID, e.UserLoginField.UserID, e.UserLoginField.TradingDay, e.UserLoginField.SessionID);
                    answered(e.ResponseInfo);
                };
                trader.ReturnOrderResponse += (t, e) =>
                {
                    Console.WriteLine("Order {0} ref {1}: {2}", e.Order.OrderSysID, e.Order.OrderRef, e.Order.OrderStatus);
                    // Only final states end the order wait. Other status updates only print, and a
                    // Canceled order also lets the run continue.
                    if (e.Order.OrderStatus == OrderStatusType.AllTraded || e.Order.OrderStatus == OrderStatusType.Canceled) step.Set();
                };
                trader.ReturnTradeResponse += (t, e) => Console.WriteLine("Trade {0}: {1} {2} x {3} at {4}", e.Trade.TradeID, e.Trade.Direction, e.Trade.InstrumentID, e.Trade.Volume, e.Trade.Price);
                trader.ErrorReturnOrderInsertResponse += (t, e) => answered(e.ResponseInfo);
                trader.QueryTradingAccountResponse += (t, e) =>
                {
                    var a = e.Account;
                    Console.WriteLine("Account {0}: balance {1:F2}, available {2:F2}, margin {3:F2}, commission {4:F2}", a.AccountID, a.Balance, a.Available, a.CurrMargin, a.Commission);
                    answered(e.ResponseInfo);
                };
                trader.QueryInvestorPositionResponse += (t, e) =>
                {
                    var p = e.InvestorPosition;
                    if (p.InstrumentID != null)
                        Console.WriteLine("Position {0} {1}: {2} lots, margin {3:F2}, profit {4:F2}", p.InstrumentID, p.PosiDirection, p.Position, p.UseMargin, p.PositionProfit);
                    // Position answers can arrive as several callbacks. Only the one flagged last
                    // completes the step, and records with a null InstrumentID are not printed.
                    if (e.Islast) answered(e.ResponseInfo);
                };

                md.Init(new[] { front });
                if (!waitFor("market-data front")) return 1;
                md.Login(broker, user, password);
                if (!waitFor("market-data login")) return 1;
                md.SubscribeMarketData(new[] { Instrument });
                if (!waitFor("tick")) return 1;

                trader.Init(new[] { front });
                if (!waitFor("trading front")) return 1;
                trader.Login(broker, user, password);
                if (!waitFor("login")) return 1;
                // The price and exchange come from the first captured tick, which is why market
                // data must run before the trader starts.
                trader.InsertOrder(Instrument, quote.AskPrice1, CTPDirectionType.Buy, 1, trader.CurrentOrderRef, OffsetFlagType.Open, quote.ExchangeID);
                if (!waitFor("fill")) return 1;
                trader.QueryTradingAccount();
                if (!waitFor("account")) return 1;
                trader.QueryInvestorPosition(Instrument);
                if (!waitFor("position")) return 1;
            }
            return 0;
        }
    }
}
