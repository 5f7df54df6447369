// Stand-in for CTPWrapper.dll, the native gateway to CTP's trading and market-data APIs, and for
// the broker's fronts behind it; neither can be had here. It is not the real library: it plays one
// simulated front inside the process. Exchanges, instruments and accounts are compiled in; every
// answer is computed from the request and from the front's own small state (orders, trades,
// position details, the account). Only the exports that src/CTPWrapper.cs declares and the C#
// code calls are written. Callbacks run on one worker thread per API handle, in request order.
// Built by g++ into a file named CTPWrapper.dll (see the Makefile beside it).
#include <iconv.h>

#include <algorithm>
#include <atomic>
#include <condition_variable>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <ctime>
#include <deque>
#include <functional>
#include <map>
#include <mutex>
#include <set>
#include <string>
#include <thread>
#include <vector>

#include "Structs.h"

#define EXPORT extern "C" __attribute__((visibility("default")))

typedef void (*VoidFn)();
typedef void (*RspFn)(void* data, void* rspInfo, int requestId, bool isLast);
typedef void (*RtnFn)(void* data);
typedef void (*ErrRtnFn)(void* data, void* rspInfo);
typedef void (*ErrorFn)(void* rspInfo, int requestId, bool isLast);

// The row of CTPTraderSpiCallbackStruct (116 slots); only the slots called are named.
struct TraderSpi {
    VoidFn FrontConnected;                                  // 0
    void* unused1[2];
    RspFn Authenticate, UserLogin;                          // 3, 4
    void* unused5;
    RspFn UserPasswordUpdate;                               // 6
    void* unused7;
    RspFn OrderInsert;                                      // 8
    void* unused9[2];
    RspFn OrderAction;                                      // 11
    void* unused12;
    RspFn SettlementInfoConfirm;                            // 13
    void* unused14[13];
    RspFn QryOrder, QryTrade, QryInvestorPosition, QryTradingAccount, QryInvestor, QryTradingCode,
        QryInstrumentMarginRate, QryInstrumentCommissionRate, QryExchange;  // 27 to 35
    void* unused36;
    RspFn QryInstrument, QryDepthMarketData, QrySettlementInfo;             // 37 to 39
    void* unused40;
    RspFn QryInvestorPositionDetail;                        // 41
    void* unused42[2];
    RspFn QryInvestorPositionCombineDetail;                 // 44
    void* unused45[21];
    ErrorFn Error;                                          // 66
    RtnFn ReturnOrder, ReturnTrade;                         // 67, 68
    ErrRtnFn ErrorReturnOrderInsert;                        // 69
    void* unused70;
    RtnFn ReturnInstrumentStatus;                           // 71
    void* unused72[44];
};
static_assert(sizeof(TraderSpi) == 116 * sizeof(void*), "CTPTraderSpiCallbackStruct has 116 slots");

// The row of CTPMarketDataSpiCallbackStruct (12 slots).
struct MdSpi {
    VoidFn FrontConnected;                                  // 0
    void* unused1[2];
    RspFn UserLogin;                                        // 3
    void* unused4;
    ErrorFn Error;                                          // 5
    RspFn SubMarketData;                                    // 6
    void* unused7[3];
    RtnFn DepthMarketData;                                  // 10
    void* unused11;
};
static_assert(sizeof(MdSpi) == 12 * sizeof(void*), "CTPMarketDataSpiCallbackStruct has 12 slots");

typedef std::vector<std::function<void()>> Calls;

// Runs one handle's callbacks in order on its own thread.
class Worker {
public:
    Worker() : thread_([this] { Run(); }) {}

    void Post(std::function<void()> job) {
        std::lock_guard<std::mutex> lock(mutex_);
        if (stopping_) return;
        jobs_.push_back(std::move(job));
        wake_.notify_one();
    }

    // Drops what is queued and waits for the running job; false when called from the worker itself.
    bool Stop() {
        {
            std::lock_guard<std::mutex> lock(mutex_);
            stopping_ = true;
            jobs_.clear();
            wake_.notify_one();
        }
        if (thread_.get_id() == std::this_thread::get_id()) {
            thread_.detach();
            return false;
        }
        thread_.join();
        return true;
    }

private:
    void Run() {
        for (;;) {
            std::function<void()> job;
            {
                std::unique_lock<std::mutex> lock(mutex_);
                wake_.wait(lock, [this] { return stopping_ || !jobs_.empty(); });
                if (stopping_) return;
                job = std::move(jobs_.front());
                jobs_.pop_front();
            }
            job();
        }
    }

    std::mutex mutex_;
    std::condition_variable wake_;
    std::deque<std::function<void()>> jobs_;
    bool stopping_ = false;
    std::thread thread_;
};

struct Api {
    explicit Api(bool isTrader) : trader(isTrader) {}
    const bool trader;
    void* spi = nullptr;
    std::vector<std::string> fronts;
    std::atomic<bool> connected{false};
    bool loggedIn = false;  // this and below under the front's mutex
    std::string broker, user;
    int sessionId = 0;
    std::set<std::string> subscribed;
    Worker worker;
};

struct Instrument {
    const char *id, *exchange, *name, *product;
    char productClass;
    int multiple;
    double tick;
    const char* expire;
    double marginRatio, openByMoney, openByVolume, closeByMoney, closeByVolume, closeTodayByMoney,
        closeTodayByVolume, last;
    const char *leg1, *leg2;
    int volume;
    double turnover, openInterest;
};

struct Account {
    std::string broker, investor, password, name;
    bool confirmed;
};

struct OrderRec {
    CThostFtdcOrderField f;
    std::string user;
    char hedge;
    double frozen;
};

struct TradeRec {
    CThostFtdcTradeField f;
    std::string user;
    double commission;
    char posi;
};

struct DetailRec {
    CThostFtdcInvestorPositionDetailField f;
    std::string user;
    double closeProfit;
};

struct CombRec {
    CThostFtdcInvestorPositionCombineDetailField f;
    std::string user;
};

const char kBroker[] = "9999";
const char kAppID[] = "client_test_1.0";
const char kAuthCode[] = "0000000000000000";
const int kFrontID = 1;
const int kDepth = 10;
const double kPreBalance = 1000000;

// The one simulated front of this process.
struct Front {
    std::mutex mutex;
    std::set<Api*> apis;
    const std::vector<std::pair<const char*, const char*>> exchanges = {
        {"SHFE", "Shanghai Futures Exchange"}, {"DCE", "Dalian Commodity Exchange"},
        {"CZCE", "Zhengzhou Commodity Exchange"}, {"CFFEX", "China Financial Futures Exchange"}};
    std::vector<Instrument> instruments = {
        {"rb2505", "SHFE", "rebar 2505", "rb", '1', 10, 1, "20250515", 0.10, 0.0001, 0, 0.0001, 0, 0.0001, 0, 3500},
        {"m2505", "DCE", "soybean meal 2505", "m", '1', 10, 1, "20250515", 0.09, 0, 1.5, 0, 1.5, 0, 1.5, 2800},
        {"m2509", "DCE", "soybean meal 2509", "m", '1', 10, 1, "20250915", 0.09, 0, 1.5, 0, 1.5, 0, 1.5, 2900},
        {"SR505", "CZCE", "white sugar 505", "SR", '1', 10, 1, "20250515", 0.08, 0, 3, 0, 3, 0, 3, 5800},
        {"IF2503", "CFFEX", "CSI 300 index 2503", "IF", '1', 300, 0.2, "20250321", 0.12, 0.000023, 0,
         0.000023, 0, 0.00023, 0, 3900},
        {"SP m2505&m2509", "DCE", "soybean meal spread", "m_SP", '3', 10, 1, "20250515", 0.09, 0, 1.5,
         0, 1.5, 0, 1.5, 0, "m2505", "m2509"}};
    std::vector<Account> accounts = {{kBroker, "000001", "123456", "Investor One", false},
                                     {kBroker, "000002", "123456", "Investor Two", false},
                                     {kBroker, "000003", "123456", "Investor Three", false},
                                     {kBroker, "000004", "123456", "Investor Four", false}};
    std::deque<OrderRec> orders;
    std::vector<TradeRec> trades;
    std::vector<DetailRec> details;
    std::vector<CombRec> combs;
    std::map<std::string, long long> maxOrderRef;
    int lastSession = 10000, lastOrderSys = 0, lastTrade = 0;
};
Front g;

template <size_t N> void Set(char (&dst)[N], const std::string& src) { snprintf(dst, N, "%s", src.c_str()); }

std::string Now(const char* format) {
    char text[16];
    time_t t = time(nullptr);
    strftime(text, sizeof text, format, localtime(&t));
    return text;
}
std::string Today() { return Now("%Y%m%d"); }

std::string Gb2312(const std::string& utf8) {
    std::string out(utf8.size() + 1, '\0');
    char* in = const_cast<char*>(utf8.data());
    char* to = &out[0];
    size_t inLeft = utf8.size(), outLeft = out.size();
    iconv_t cd = iconv_open("GB2312", "UTF-8");
    iconv(cd, &in, &inLeft, &to, &outLeft);
    iconv_close(cd);
    out.resize(out.size() - outLeft);
    return out;
}

CThostFtdcRspInfoField Fail(int id, const char* message) {
    CThostFtdcRspInfoField rsp{};
    rsp.ErrorID = id;
    Set(rsp.ErrorMsg, Gb2312(message));
    return rsp;
}
const CThostFtdcRspInfoField kOk{};

const TraderSpi& TraderRow(Api* api) {
    static const TraderSpi none{};
    return api->spi ? *static_cast<TraderSpi*>(api->spi) : none;
}
const MdSpi& MdRow(Api* api) {
    static const MdSpi none{};
    return api->spi ? *static_cast<MdSpi*>(api->spi) : none;
}

template <class T> void Respond(Calls& calls, RspFn fn, const T* data, CThostFtdcRspInfoField rsp, int id, bool last) {
    if (!fn) return;
    T copy = data ? *data : T();
    bool has = data != nullptr;
    calls.push_back([=]() mutable { fn(has ? &copy : nullptr, &rsp, id, last); });
}

// A query with nothing to answer calls back once with no data; else once a row, the last flagged.
template <class T> void RespondAll(Calls& calls, RspFn fn, const std::vector<T>& rows, int id) {
    if (rows.empty()) Respond<T>(calls, fn, nullptr, kOk, id, true);
    for (size_t i = 0; i < rows.size(); i++) Respond(calls, fn, &rows[i], kOk, id, i + 1 == rows.size());
}

template <class T> void Push(Calls& calls, RtnFn fn, const T& data) {
    T copy = data;
    if (fn) calls.push_back([=]() mutable { fn(&copy); });
}

// Queues a request's work on the handle's worker; before login only login and authenticate pass.
int Request(Api* api, int id, bool needLogin, std::function<void(Calls&)> work) {
    if (!api->connected) return -1;
    api->worker.Post([=] {
        Calls calls;
        {
            std::lock_guard<std::mutex> lock(g.mutex);
            ErrorFn error = api->trader ? TraderRow(api).Error : MdRow(api).Error;
            if (needLogin && !api->loggedIn) {
                CThostFtdcRspInfoField rsp = Fail(6, "CTP:还没有登录");
                if (error) calls.push_back([=]() mutable { error(&rsp, id, true); });
            } else {
                work(calls);
            }
        }
        for (auto& call : calls) call();
    });
    return 0;
}

bool Matches(const char* filter, const std::string& value) { return !*filter || value == filter; }

Instrument* FindInstrument(const std::string& id) {
    for (auto& i : g.instruments)
        if (id == i.id) return &i;
    return nullptr;
}

Account* FindAccount(const std::string& broker, const std::string& investor) {
    for (auto& a : g.accounts)
        if (a.broker == broker && a.investor == investor) return &a;
    return nullptr;
}

double Last(const Instrument& i) {
    return i.leg1 ? Last(*FindInstrument(i.leg1)) - Last(*FindInstrument(i.leg2)) : i.last;
}

char Opposite(char direction) { return direction == '0' ? '1' : '0'; }
double Sign(char direction) { return direction == '0' ? 1 : -1; }

// A spread's margin is its legs' at their last prices.
double Margin(const Instrument& i, char direction, double price, int volume) {
    if (!i.leg1) return price * volume * i.multiple * i.marginRatio;
    const Instrument &leg1 = *FindInstrument(i.leg1), &leg2 = *FindInstrument(i.leg2);
    return Margin(leg1, direction, Last(leg1), volume) + Margin(leg2, Opposite(direction), Last(leg2), volume);
}

// What a detail's open lots gain at the instrument's last price.
double PositionProfit(const DetailRec& d, const Instrument& i) {
    return (Last(i) - d.f.OpenPrice) * d.f.Volume * i.multiple * Sign(d.f.Direction);
}

int Held(const std::string& user, const std::string& instrument, char direction) {
    int held = 0;
    for (auto& d : g.details)
        if (d.user == user && instrument == d.f.InstrumentID && d.f.Direction == direction) held += d.f.Volume;
    return held;
}

// Closing in one direction closes the position held in the other.
bool CanClose(const std::string& user, const Instrument& i, char direction, int volume) {
    if (!i.leg1) return Held(user, i.id, Opposite(direction)) >= volume;
    return Held(user, i.leg1, Opposite(direction)) >= volume && Held(user, i.leg2, direction) >= volume;
}

CThostFtdcTradingAccountField TradingAccount(const std::string& user) {
    CThostFtdcTradingAccountField a{};
    Set(a.BrokerID, kBroker);
    Set(a.AccountID, user);
    Set(a.TradingDay, Today());
    a.PreBalance = kPreBalance;
    for (auto& t : g.trades)
        if (t.user == user) a.Commission += t.commission;
    for (auto& d : g.details) {
        if (d.user != user) continue;
        const Instrument& i = *FindInstrument(d.f.InstrumentID);
        a.CloseProfit += d.closeProfit;
        a.PositionProfit += PositionProfit(d, i);
        a.CurrMargin += d.f.Margin;
    }
    for (auto& o : g.orders)
        if (o.user == user) a.FrozenMargin += o.frozen;
    a.Balance = a.PreBalance + a.CloseProfit + a.PositionProfit - a.Commission;
    a.Available = a.Balance - a.CurrMargin - a.FrozenMargin;
    return a;
}

CThostFtdcDepthMarketDataField Snapshot(const Instrument& i) {
    CThostFtdcDepthMarketDataField d{};
    Set(d.TradingDay, Today());
    Set(d.InstrumentID, i.id);
    Set(d.ExchangeID, i.exchange);
    Set(d.UpdateTime, Now("%H:%M:%S"));
    d.LastPrice = Last(i);
    d.Volume = i.volume;
    d.Turnover = i.turnover;
    d.OpenInterest = i.openInterest;
    d.BidPrice1 = d.LastPrice - i.tick;
    d.AskPrice1 = d.LastPrice + i.tick;
    d.BidVolume1 = d.AskVolume1 = kDepth;
    return d;
}

// Sends a new tick to every market-data handle subscribed to the instrument.
void Tick(const Instrument& i) {
    CThostFtdcDepthMarketDataField tick = Snapshot(i);
    for (Api* api : g.apis) {
        RtnFn fn = api->trader ? nullptr : MdRow(api).DepthMarketData;
        if (fn && api->subscribed.count(i.id)) api->worker.Post([=]() mutable { fn(&tick); });
    }
}

void Traded(Instrument& i, double price, int volume, bool open) {
    i.last = price;
    i.volume += volume;
    i.turnover += price * volume * i.multiple;
    i.openInterest += open ? volume : -volume;
}

// One trade of an order on a single instrument: opens a detail, or closes the oldest first.
void TradeLeg(Calls& calls, const TraderSpi& spi, const OrderRec& o, Instrument& i, char direction, double price,
              const std::string& comTradeId, int legId) {
    char offset = o.f.CombOffsetFlag[0];
    bool open = offset == '0';
    int volume = o.f.VolumeTotal;
    TradeRec t{};
    t.user = o.user;
    Set(t.f.BrokerID, o.f.BrokerID);
    Set(t.f.InvestorID, o.f.InvestorID);
    Set(t.f.InstrumentID, i.id);
    Set(t.f.OrderRef, o.f.OrderRef);
    Set(t.f.ExchangeID, i.exchange);
    Set(t.f.TradeID, std::to_string(++g.lastTrade));
    Set(t.f.OrderSysID, o.f.OrderSysID);
    Set(t.f.TradeDate, Today());
    Set(t.f.TradeTime, Now("%H:%M:%S"));
    t.f.Direction = direction;
    t.f.OffsetFlag = offset;
    t.f.HedgeFlag = o.hedge;
    t.f.Price = price;
    t.f.Volume = volume;
    double byMoney = open ? i.openByMoney : offset == '3' ? i.closeTodayByMoney : i.closeByMoney;
    double byVolume = open ? i.openByVolume : offset == '3' ? i.closeTodayByVolume : i.closeByVolume;
    t.commission = price * volume * i.multiple * byMoney + volume * byVolume;
    t.posi = (open == (direction == '0')) ? '2' : '3';
    if (open) {
        DetailRec d{};
        d.user = o.user;
        Set(d.f.InstrumentID, i.id);
        Set(d.f.BrokerID, o.f.BrokerID);
        Set(d.f.InvestorID, o.f.InvestorID);
        Set(d.f.OpenDate, Today());
        Set(d.f.TradeID, t.f.TradeID);
        Set(d.f.ExchangeID, i.exchange);
        d.f.Direction = direction;
        d.f.Volume = volume;
        d.f.OpenPrice = price;
        d.f.Margin = Margin(i, direction, price, volume);
        g.details.push_back(d);
    } else {
        int left = volume;
        for (auto& d : g.details) {
            if (!left || d.user != o.user || i.id != std::string(d.f.InstrumentID) || d.f.Direction == direction) continue;
            int n = std::min(left, d.f.Volume);
            d.closeProfit += (price - d.f.OpenPrice) * n * i.multiple * Sign(d.f.Direction);
            d.f.Volume -= n;
            d.f.CloseVolume += n;
            d.f.Margin = Margin(i, d.f.Direction, d.f.OpenPrice, d.f.Volume);
            left -= n;
        }
    }
    if (legId >= 0) {
        CombRec c{};
        c.user = o.user;
        Set(c.f.OpenDate, Today());
        Set(c.f.ExchangeID, i.exchange);
        Set(c.f.BrokerID, o.f.BrokerID);
        Set(c.f.InvestorID, o.f.InvestorID);
        Set(c.f.ComTradeID, comTradeId);
        Set(c.f.TradeID, t.f.TradeID);
        Set(c.f.InstrumentID, i.id);
        Set(c.f.CombInstrumentID, o.f.InstrumentID);
        c.f.Direction = direction;
        c.f.TotalAmt = volume;
        c.f.LegID = legId;
        g.combs.push_back(c);
    }
    Traded(i, price, volume, open);
    g.trades.push_back(t);
    Push(calls, spi.ReturnTrade, t.f);
}

// Fills the whole order at the price; a spread fills leg1 at its last and leg2 at leg1's price less the spread.
void Fill(Calls& calls, const TraderSpi& spi, OrderRec& o, Instrument& i, double price) {
    if (i.leg1) {
        Instrument &leg1 = *FindInstrument(i.leg1), &leg2 = *FindInstrument(i.leg2);
        std::string comTradeId = std::to_string(++g.lastTrade);
        double leg1Price = Last(leg1);
        TradeLeg(calls, spi, o, leg1, o.f.Direction, leg1Price, comTradeId, 0);
        TradeLeg(calls, spi, o, leg2, Opposite(o.f.Direction), leg1Price - price, comTradeId, 1);
        Traded(i, price, o.f.VolumeTotal, o.f.CombOffsetFlag[0] == '0');
        Tick(leg1);
        Tick(leg2);
    } else {
        TradeLeg(calls, spi, o, i, o.f.Direction, price, "", -1);
    }
    o.f.VolumeTraded = o.f.VolumeTotal;
    o.f.VolumeTotal = 0;
    o.f.OrderStatus = '0';
    o.frozen = 0;
    Push(calls, spi.ReturnOrder, o.f);
    Tick(i);
}

CThostFtdcRspUserLoginField StartSession(Api* api, const char* broker, const char* user) {
    api->loggedIn = true;
    api->broker = broker;
    api->user = user;
    api->sessionId = ++g.lastSession;
    CThostFtdcRspUserLoginField f{};
    Set(f.TradingDay, Today());
    Set(f.BrokerID, broker);
    Set(f.UserID, user);
    f.FrontID = kFrontID;
    f.SessionID = api->sessionId;
    Set(f.MaxOrderRef, std::to_string(g.maxOrderRef[user]));
    return f;
}

// Connects only when a front like tcp://host:port was registered.
void Init(Api* api, VoidFn connected) {
    bool reachable = false;
    for (auto& front : api->fronts)
        reachable |= front.rfind("tcp://", 0) == 0 && front.find(':', 6) != std::string::npos;
    if (!reachable) return;
    api->worker.Post([api, connected] {
        api->connected = true;
        if (connected) connected();
    });
}

Api* Create(bool trader) {
    Api* api = new Api(trader);
    std::lock_guard<std::mutex> lock(g.mutex);
    g.apis.insert(api);
    return api;
}

void Release(Api* api) {
    {
        std::lock_guard<std::mutex> lock(g.mutex);
        g.apis.erase(api);
    }
    if (api->worker.Stop()) delete api;
}

// ---------------------------------------------------------------- trader
EXPORT void* CreateTraderApi(const char*) { return Create(true); }
EXPORT void* CreateTraderSpiClass(TraderSpi row) { return new TraderSpi(row); }
EXPORT void SetOutputCallback(void*, void (*)(const char*)) {}  // the front has nothing to report
EXPORT void TraderRegisterSpi(Api* api, void* spi) { api->spi = spi; }
EXPORT void TraderSubscribePublicTopic(Api*, int) {}
EXPORT void TraderSubscribePrivateTopic(Api*, int) {}
EXPORT void TraderRegisterFront(Api* api, const char* address) { api->fronts.push_back(address); }
EXPORT void TraderInit(Api* api) { Init(api, TraderRow(api).FrontConnected); }
EXPORT void TraderRelease(Api* api) { Release(api); }

EXPORT int TraderReqAuthenticate(Api* api, CThostFtdcReqAuthenticateField req, int id) {
    return Request(api, id, false, [=](Calls& calls) {
        CThostFtdcRspAuthenticateField f{};
        Set(f.BrokerID, req.BrokerID);
        Set(f.UserID, req.UserID);
        Set(f.UserProductInfo, req.UserProductInfo);
        Set(f.AppID, req.AppID);
        bool ok = !strcmp(req.BrokerID, kBroker) && !strcmp(req.AppID, kAppID) && !strcmp(req.AuthCode, kAuthCode);
        Respond(calls, TraderRow(api).Authenticate, &f, ok ? kOk : Fail(63, "CTP:客户端认证失败"), id, true);
    });
}

EXPORT int TraderReqUserLogin(Api* api, CThostFtdcReqUserLoginField req, int id) {
    return Request(api, id, false, [=](Calls& calls) {
        const TraderSpi& spi = TraderRow(api);
        Account* account = FindAccount(req.BrokerID, req.UserID);
        if (!account || account->password != req.Password) {
            CThostFtdcRspUserLoginField f{};
            Set(f.BrokerID, req.BrokerID);
            Set(f.UserID, req.UserID);
            Respond(calls, spi.UserLogin, &f, Fail(3, "CTP:不合法的登录"), id, true);
            return;
        }
        CThostFtdcRspUserLoginField f = StartSession(api, req.BrokerID, req.UserID);
        Respond(calls, spi.UserLogin, &f, kOk, id, true);
        for (auto& i : g.instruments) {
            CThostFtdcInstrumentStatusField s{};
            Set(s.ExchangeID, i.exchange);
            Set(s.InstrumentID, i.id);
            Set(s.EnterTime, Now("%H:%M:%S"));
            s.InstrumentStatus = '2';
            Push(calls, spi.ReturnInstrumentStatus, s);
        }
    });
}

EXPORT int TraderReqUserPasswordUpdate(Api* api, CThostFtdcUserPasswordUpdateField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        Account* account = FindAccount(req.BrokerID, req.UserID);
        bool ok = account && account->password == req.OldPassword;
        if (ok) account->password = req.NewPassword;
        Respond(calls, TraderRow(api).UserPasswordUpdate, &req, ok ? kOk : Fail(12, "CTP:原口令不匹配"), id, true);
    });
}

EXPORT int TraderReqSettlementInfoConfirm(Api* api, CThostFtdcSettlementInfoConfirmField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        FindAccount(api->broker, api->user)->confirmed = true;
        Respond(calls, TraderRow(api).SettlementInfoConfirm, &req, kOk, id, true);
    });
}

// The statement of today, from the account and today's trades, in chunks of at most 500 bytes.
EXPORT int TraderReqQrySettlementInfo(Api* api, CThostFtdcQrySettlementInfoField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcSettlementInfoField> rows;
        if (Matches(req.TradingDay, Today())) {
            CThostFtdcTradingAccountField a = TradingAccount(api->user);
            char line[512];
            snprintf(line, sizeof line,
                     "交易结算单\n交易日: %s\n投资者: %s %s\n期初结存: %.2f\n手续费: %.2f\n平仓盈亏: %.2f\n"
                     "持仓盈亏: %.2f\n客户权益: %.2f\n可用资金: %.2f\n成交记录:\n",
                     a.TradingDay, api->user.c_str(), FindAccount(api->broker, api->user)->name.c_str(),
                     a.PreBalance, a.Commission, a.CloseProfit, a.PositionProfit, a.Balance, a.Available);
            std::string text = line;
            for (auto& t : g.trades) {
                if (t.user != api->user) continue;
                snprintf(line, sizeof line, "%s %s %s %s %s %.2f x %d\n", t.f.TradeTime, t.f.TradeID, t.f.InstrumentID,
                         t.f.Direction == '0' ? "买" : "卖", t.f.OffsetFlag == '0' ? "开" : "平", t.f.Price, t.f.Volume);
                text += line;
            }
            std::string gb = Gb2312(text);
            for (size_t at = 0; at < gb.size();) {
                size_t cut = gb.size() - at <= 500 ? gb.size() : gb.rfind('\n', at + 499) + 1;
                CThostFtdcSettlementInfoField f{};
                Set(f.TradingDay, Today());
                Set(f.BrokerID, api->broker);
                Set(f.InvestorID, api->user);
                f.SequenceNo = (int)rows.size() + 1;
                memcpy(f.Content, gb.data() + at, cut - at);
                rows.push_back(f);
                at = cut;
            }
        }
        RespondAll(calls, TraderRow(api).QrySettlementInfo, rows, id);
    });
}

EXPORT int TraderReqQryTradingAccount(Api* api, CThostFtdcQryTradingAccountField, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcTradingAccountField> rows{TradingAccount(api->user)};
        RespondAll(calls, TraderRow(api).QryTradingAccount, rows, id);
    });
}

EXPORT int TraderReqQryInvestor(Api* api, CThostFtdcQryInvestorField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcInvestorField> rows;
        for (auto& a : g.accounts) {
            if (!Matches(req.BrokerID, a.broker) || !Matches(req.InvestorID, a.investor)) continue;
            CThostFtdcInvestorField f{};
            Set(f.InvestorID, a.investor);
            Set(f.BrokerID, a.broker);
            Set(f.InvestorName, a.name);
            f.IsActive = 1;
            rows.push_back(f);
        }
        RespondAll(calls, TraderRow(api).QryInvestor, rows, id);
    });
}

EXPORT int TraderReqQryTradingCode(Api* api, CThostFtdcQryTradingCodeField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcTradingCodeField> rows;
        for (auto& a : g.accounts) {
            if (!Matches(req.BrokerID, a.broker) || !Matches(req.InvestorID, a.investor)) continue;
            for (size_t e = 0; e < g.exchanges.size(); e++) {
                CThostFtdcTradingCodeField f{};
                Set(f.InvestorID, a.investor);
                Set(f.BrokerID, a.broker);
                Set(f.ExchangeID, g.exchanges[e].first);
                Set(f.ClientID, std::to_string(e + 1) + "0" + a.investor);
                f.IsActive = 1;
                rows.push_back(f);
            }
        }
        RespondAll(calls, TraderRow(api).QryTradingCode, rows, id);
    });
}

// Mono hands this 9-byte struct over in memory, as C does structs of more than 16 bytes; the padding
// makes g++ read it from there too.
struct QryExchangeInMemory {
    CThostFtdcQryExchangeField field;
    char padding[8];
};

EXPORT int TraderReqQryExchange(Api* api, QryExchangeInMemory in, int id) {
    CThostFtdcQryExchangeField req = in.field;
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcExchangeField> rows;
        for (auto& e : g.exchanges) {
            if (!Matches(req.ExchangeID, e.first)) continue;
            CThostFtdcExchangeField f{};
            Set(f.ExchangeID, e.first);
            Set(f.ExchangeName, e.second);
            rows.push_back(f);
        }
        RespondAll(calls, TraderRow(api).QryExchange, rows, id);
    });
}

EXPORT int TraderReqQryInstrument(Api* api, CThostFtdcQryInstrumentField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcInstrumentField> rows;
        for (auto& i : g.instruments) {
            if (!Matches(req.InstrumentID, i.id)) continue;
            CThostFtdcInstrumentField f{};
            Set(f.InstrumentID, i.id);
            Set(f.ExchangeID, i.exchange);
            Set(f.InstrumentName, i.name);
            Set(f.ProductID, i.product);
            Set(f.ExpireDate, i.expire);
            f.ProductClass = i.productClass;
            f.VolumeMultiple = i.multiple;
            f.PriceTick = i.tick;
            f.IsTrading = 1;
            f.LongMarginRatio = f.ShortMarginRatio = i.marginRatio;
            rows.push_back(f);
        }
        RespondAll(calls, TraderRow(api).QryInstrument, rows, id);
    });
}

EXPORT int TraderReqQryInstrumentMarginRate(Api* api, CThostFtdcQryInstrumentMarginRateField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcInstrumentMarginRateField> rows;
        for (auto& i : g.instruments) {
            if (!Matches(req.InstrumentID, i.id)) continue;
            CThostFtdcInstrumentMarginRateField f{};
            Set(f.InstrumentID, i.id);
            Set(f.BrokerID, req.BrokerID);
            Set(f.InvestorID, req.InvestorID);
            f.HedgeFlag = req.HedgeFlag ? req.HedgeFlag : '1';
            f.LongMarginRatioByMoney = f.ShortMarginRatioByMoney = i.marginRatio;
            rows.push_back(f);
        }
        RespondAll(calls, TraderRow(api).QryInstrumentMarginRate, rows, id);
    });
}

EXPORT int TraderReqQryInstrumentCommissionRate(Api* api, CThostFtdcQryInstrumentCommissionRateField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcInstrumentCommissionRateField> rows;
        for (auto& i : g.instruments) {
            if (!Matches(req.InstrumentID, i.id)) continue;
            CThostFtdcInstrumentCommissionRateField f{};
            Set(f.InstrumentID, i.id);
            Set(f.BrokerID, req.BrokerID);
            Set(f.InvestorID, req.InvestorID);
            f.OpenRatioByMoney = i.openByMoney;
            f.OpenRatioByVolume = i.openByVolume;
            f.CloseRatioByMoney = i.closeByMoney;
            f.CloseRatioByVolume = i.closeByVolume;
            f.CloseTodayRatioByMoney = i.closeTodayByMoney;
            f.CloseTodayRatioByVolume = i.closeTodayByVolume;
            rows.push_back(f);
        }
        RespondAll(calls, TraderRow(api).QryInstrumentCommissionRate, rows, id);
    });
}

EXPORT int TraderReqQryDepthMarketData(Api* api, CThostFtdcQryDepthMarketDataField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcDepthMarketDataField> rows;
        for (auto& i : g.instruments)
            if (Matches(req.InstrumentID, i.id)) rows.push_back(Snapshot(i));
        RespondAll(calls, TraderRow(api).QryDepthMarketData, rows, id);
    });
}

EXPORT int TraderReqOrderInsert(Api* api, CThostFtdcInputOrderField in, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        const TraderSpi& spi = TraderRow(api);
        long long& maxRef = g.maxOrderRef[api->user];
        maxRef = std::max(maxRef, atoll(in.OrderRef));
        Instrument* i = FindInstrument(in.InstrumentID);
        bool open = in.CombOffsetFlag[0] == '0';
        double margin = i && open ? Margin(*i, in.Direction, in.LimitPrice, in.VolumeTotalOriginal) : 0;
        CThostFtdcRspInfoField rsp = kOk;
        if (!i || !Matches(in.ExchangeID, i->exchange))
            rsp = Fail(16, "CTP:找不到合约");
        else if (in.VolumeTotalOriginal < 1)
            rsp = Fail(15, "CTP:报单字段有误");
        else if (!open && !CanClose(api->user, *i, in.Direction, in.VolumeTotalOriginal))
            rsp = Fail(30, "CTP:平仓量超过持仓量");
        else if (open && margin > TradingAccount(api->user).Available)
            rsp = Fail(31, "CTP:资金不足");
        if (rsp.ErrorID) {
            Respond(calls, spi.OrderInsert, &in, rsp, id, true);
            ErrRtnFn fn = spi.ErrorReturnOrderInsert;
            CThostFtdcInputOrderField copy = in;
            if (fn) calls.push_back([=]() mutable { fn(&copy, &rsp); });
            return;
        }
        g.orders.push_back(OrderRec{});
        OrderRec& o = g.orders.back();
        o.user = api->user;
        o.hedge = in.CombHedgeFlag[0] ? in.CombHedgeFlag[0] : '1';
        o.frozen = margin;
        Set(o.f.BrokerID, in.BrokerID);
        Set(o.f.InvestorID, in.InvestorID);
        Set(o.f.InstrumentID, i->id);
        Set(o.f.OrderRef, in.OrderRef);
        Set(o.f.ExchangeID, i->exchange);
        Set(o.f.OrderSysID, std::to_string(++g.lastOrderSys));
        Set(o.f.InsertDate, Today());
        Set(o.f.InsertTime, Now("%H:%M:%S"));
        memcpy(o.f.CombOffsetFlag, in.CombOffsetFlag, sizeof o.f.CombOffsetFlag);
        o.f.Direction = in.Direction;
        o.f.LimitPrice = in.LimitPrice;
        o.f.VolumeTotalOriginal = o.f.VolumeTotal = in.VolumeTotalOriginal;
        o.f.OrderStatus = '3';
        o.f.FrontID = kFrontID;
        o.f.SessionID = api->sessionId;
        Push(calls, spi.ReturnOrder, o.f);
        bool buy = in.Direction == '0';
        double counter = Last(*i) + (buy ? i->tick : -i->tick);
        if (buy ? in.LimitPrice >= counter : in.LimitPrice <= counter) Fill(calls, spi, o, *i, counter);
    });
}

EXPORT int TraderReqOrderAction(Api* api, CThostFtdcInputOrderActionField in, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        OrderRec* found = nullptr;
        for (auto& o : g.orders) {
            bool bySys = *in.OrderSysID && !strcmp(o.f.OrderSysID, in.OrderSysID) && !strcmp(o.f.ExchangeID, in.ExchangeID);
            bool byRef = *in.OrderRef && !strcmp(o.f.OrderRef, in.OrderRef) && o.f.FrontID == in.FrontID &&
                         o.f.SessionID == in.SessionID;
            if (o.user == api->user && (bySys || byRef)) found = &o;
        }
        CThostFtdcRspInfoField rsp = kOk;
        if (!found)
            rsp = Fail(25, "CTP:撤单找不到相应报单");
        else if (found->f.OrderStatus == '0' || found->f.OrderStatus == '5')
            rsp = Fail(26, "CTP:报单已全成交或已撤销，不能再撤");
        if (rsp.ErrorID) {
            Respond(calls, TraderRow(api).OrderAction, &in, rsp, id, true);
            return;
        }
        found->f.OrderStatus = '5';
        found->frozen = 0;
        Push(calls, TraderRow(api).ReturnOrder, found->f);
    });
}

EXPORT int TraderReqQryOrder(Api* api, CThostFtdcQryOrderField, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcOrderField> rows;
        for (auto& o : g.orders)
            if (o.user == api->user) rows.push_back(o.f);
        RespondAll(calls, TraderRow(api).QryOrder, rows, id);
    });
}

EXPORT int TraderReqQryTrade(Api* api, CThostFtdcQryTradeField, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcTradeField> rows;
        for (auto& t : g.trades)
            if (t.user == api->user) rows.push_back(t.f);
        RespondAll(calls, TraderRow(api).QryTrade, rows, id);
    });
}

// One row per instrument and direction the investor has traded, from its details and trades.
EXPORT int TraderReqQryInvestorPosition(Api* api, CThostFtdcQryInvestorPositionField req, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::map<std::pair<std::string, char>, CThostFtdcInvestorPositionField> positions;
        auto row = [&](const Instrument& i, char posi) -> CThostFtdcInvestorPositionField& {
            CThostFtdcInvestorPositionField& p = positions[{i.id, posi}];
            Set(p.InstrumentID, i.id);
            Set(p.BrokerID, api->broker);
            Set(p.InvestorID, api->user);
            p.PosiDirection = posi;
            return p;
        };
        for (auto& d : g.details) {
            if (d.user != api->user || !Matches(req.InstrumentID, d.f.InstrumentID)) continue;
            const Instrument& i = *FindInstrument(d.f.InstrumentID);
            CThostFtdcInvestorPositionField& p = row(i, d.f.Direction == '0' ? '2' : '3');
            p.Position += d.f.Volume;
            p.TodayPosition += d.f.Volume;
            p.OpenVolume += d.f.Volume + d.f.CloseVolume;
            p.CloseVolume += d.f.CloseVolume;
            p.UseMargin += d.f.Margin;
            p.CloseProfit += d.closeProfit;
            p.PositionProfit += PositionProfit(d, i);
            p.OpenCost += d.f.OpenPrice * d.f.Volume * i.multiple;
        }
        for (auto& t : g.trades)
            if (t.user == api->user && Matches(req.InstrumentID, t.f.InstrumentID))
                row(*FindInstrument(t.f.InstrumentID), t.posi).Commission += t.commission;
        std::vector<CThostFtdcInvestorPositionField> rows;
        for (auto& p : positions) rows.push_back(p.second);
        RespondAll(calls, TraderRow(api).QryInvestorPosition, rows, id);
    });
}

EXPORT int TraderReqQryInvestorPositionDetail(Api* api, CThostFtdcQryInvestorPositionDetailField, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcInvestorPositionDetailField> rows;
        for (auto& d : g.details)
            if (d.user == api->user && d.f.Volume > 0) rows.push_back(d.f);
        RespondAll(calls, TraderRow(api).QryInvestorPositionDetail, rows, id);
    });
}

EXPORT int TraderReqQryInvestorPositionCombineDetail(Api* api, CThostFtdcQryInvestorPositionCombineDetailField, int id) {
    return Request(api, id, true, [=](Calls& calls) {
        std::vector<CThostFtdcInvestorPositionCombineDetailField> rows;
        for (auto& c : g.combs)
            if (c.user == api->user) rows.push_back(c.f);
        RespondAll(calls, TraderRow(api).QryInvestorPositionCombineDetail, rows, id);
    });
}

// ---------------------------------------------------------------- market data
EXPORT void* CreateMarketDataApi(const char*) { return Create(false); }
EXPORT void* CreateMarketDataSpiClass(MdSpi row) { return new MdSpi(row); }
EXPORT void MarketDataRegisterSpi(Api* api, void* spi) { api->spi = spi; }
EXPORT void MarketDataRegisterFront(Api* api, const char* address) { api->fronts.push_back(address); }
EXPORT void MarketDataInit(Api* api) { Init(api, MdRow(api).FrontConnected); }
EXPORT void MarketDataRelease(Api* api) { Release(api); }

// Any user may log in to market data.
EXPORT int MarketDataReqUserLogin(Api* api, CThostFtdcReqUserLoginField req, int id) {
    return Request(api, id, false, [=](Calls& calls) {
        CThostFtdcRspUserLoginField f = StartSession(api, req.BrokerID, req.UserID);
        Respond(calls, MdRow(api).UserLogin, &f, kOk, id, true);
    });
}

// Answers each instrument, then sends a snapshot of each known one; unknown ones never get data.
EXPORT int MarketDataSubscribeMarketData(Api* api, char** ids, int count) {
    std::vector<std::string> symbols(ids, ids + count);
    return Request(api, 0, true, [=](Calls& calls) {
        const MdSpi& spi = MdRow(api);
        for (size_t n = 0; n < symbols.size(); n++) {
            api->subscribed.insert(symbols[n]);
            CThostFtdcSubMarketDataField f{};
            Set(f.InstrumentID, symbols[n]);
            Respond(calls, spi.SubMarketData, &f, kOk, 0, n + 1 == symbols.size());
        }
        for (auto& symbol : symbols)
            if (Instrument* i = FindInstrument(symbol)) Push(calls, spi.DepthMarketData, Snapshot(*i));
    });
}
