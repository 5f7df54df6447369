/*
 * Drives the native trader API for one broker account and turns its callbacks into .NET events.
 * The constructor creates the API with a per-account flow folder and registers a nested listener
 * whose delegates feed back into this object. Callers then run Init, Authenticate or Login, and
 * the request methods; each request fills a field struct from the stored BrokerID and InvestorID
 * and sends it with a fresh request ID. Responses come back through the listener, which updates
 * the connection, login and session state and raises the matching event. The order-reference
 * counter is shared by the insert methods and reset by the login response.
 */
using System;

namespace GalraZo.CTPInterop
{
    /// <summary>
    /// 交易类
    /// </summary>
    public class CTPTrader : IDisposable
    {
        /// <summary>
        /// 当前报单引用
        /// </summary>
        public int CurrentOrderRef
        {
            // Each read increments the counter under the lock and returns the new value, so two
            // reads in a row return two different numbers, e.g. 120001 then 120002.
            get { lock (_lockObj) { _currentOrderRef++; return _currentOrderRef; } }
        }

        /// <summary>
        /// 增加当前报单引用
        /// </summary>
        public int AddCurrentOrderRef()
        {
            // Same effect as reading CurrentOrderRef: increments under the lock and returns the
            // new value.
            lock (_lockObj) { _currentOrderRef++; return _currentOrderRef; }
        }
        /// <summary>
        /// 当前报单引用
        /// </summary>
        public int OrderRef
        {
            // Returns the counter without incrementing it and without taking the lock.
            get { return _currentOrderRef; }
        }

        /// <summary>
        /// 是否已经连接
        /// </summary>
        public bool IsConnect
        {
            // Set to true by OnFrontConnected and back to false by OnFrontDisconnected.
            get { return isConnect; }
        }

        /// <summary>
        /// 是否已经登录
        /// </summary>
        public bool IsLogin
        {
            // Becomes true only in OnUserLogin when the login response reports no error.
            get { return isLogin; }
        }

        /// <summary>
        /// 记录当前期货经纪公司代码，用于与资金账户关联
        /// </summary>
        public string BrokerID = "";

        /// <summary>
        /// 投资者在前置系统中的唯一标识，资金账号等同于投资者代码
        /// </summary>
        public string InvestorID = "";
        /// <summary>
        /// Holds the last address registered by Init.
        /// </summary>
        public string FrontAddress = "";
        /// <summary>
        /// Filled from the login response in OnUserLogin.
        /// </summary>
        public int FrontID = 0;
        /// <summary>
        /// Filled from the login response; OnUserLogin compares the new session against this value
        /// to decide whether to reset the order-reference counter.
        /// </summary>
        public int SessionID = 0;

        #region events
        /// <summary>
        /// 客户端认证响应
        /// </summary>
        public event AuthenticateEventHandler AuthenticateResponse;
        /// <summary>
        /// 用户登录请求响应
        /// </summary>
        public event UserLoginEventHandler UserLoginResponse;
        /// <summary>
        /// 错误响应事件
        /// </summary>
        public event ErrorEventHandler ErrorResponse;
        /// <summary>
        /// 发出错误的报单操作请求响应事件
        /// </summary>
        public event ErrorReturnOrderActionEventHandler ErrorReturnOrderActionResponse;
        /// <summary>
        /// 发出错误的报单请求响应事件
        /// </summary>
        public event ErrorReturnOrderInsertEventHandler ErrorReturnOrderInsertResponse;
        /// <summary>
        /// 连接响应
        /// </summary>
        public event FrontConnectedEventHandler FrontConnectedResponse;
        /// <summary>
        /// 断开连接响应
        /// </summary>
        public event FrontDisconnectedEventHandler FrontDisconnectedResponse;
        /// <summary>
        /// Raised by OnHeartBeatWarning with the time lapse reported by the native side.
        /// </summary>
        public event HeartBeatWarningEventHandler HeartBeatWarningResponse;
        /// <summary>
        /// 报单操作响应
        /// </summary>
        public event OrderActionEventHandler OrderActionResponse;
        /// <summary>
        /// 报单响应
        /// </summary>
        public event OrderInsertEventHandler OrderInsertResponse;
        public event ParkedOrderActionEventHandler ParkedOrderActionResponse;
        public event ParkedOrderInsertEventHandler ParkedOrderInsertResponse;
        public event QueryContractBankEventHandler QueryContractBankResponse;
        /// <summary>
        /// 深度行情
        /// </summary>
        public event QueryDepthMarketDataEventHandler QueryDepthMarketDataResponse;
        /// <summary>
        /// 查询可交易的交易所
        /// </summary>
        public event QueryExchangeEventHandler QueryExchangeResponse;
        /// <summary>
        /// Raised by OnQueryInstrumentCommissionRate for each commission-rate record.
        /// </summary>
        public event QueryInstrumentCommissionRateEventHandler QueryInstrumentCommissionRateResponse;
        /// <summary>
        /// 可交易的合约
        /// </summary>
        public event QueryInstrumentEventHandler QueryInstrumentResponse;
        /// <summary>
        /// 合约保证金率
        /// </summary>
        public event QueryInstrumentMarginRateEventHandler QueryInstrumentMarginRateResponse;
        /// <summary>
        /// 投资者响应
        /// </summary>
        public event QueryInvestorEventHandler QueryInvestorResponse;
        /// <summary>
        /// 投资者持仓合并明细
        /// </summary>
        public event QueryInvestorPositionCombineDetailEventHandler QueryInvestorPositionCombineDetailResponse;
        /// <summary>
        /// 投资者持仓明细
        /// </summary>
        public event QueryInvestorPositionDetailEventHandler QueryInvestorPositionDetailResponse;
        /// <summary>
        /// 投资者持仓
        /// </summary>
        public event QueryInvestorPositionEventHandler QueryInvestorPositionResponse;
        public event QueryMaxOrderVolumeEventHandler QueryMaxOrderVolumeResponse;
        public event QueryNoticeEventHandler QueryNoticeResponse;
        /// <summary>
        /// 报单查询响应
        /// </summary>
        public event QueryOrderEventHandler QueryOrderResponse;
        public event QueryParkedOrderActionEventHandler QueryParkedOrderActionResponse;
        public event QueryParkedOrderEventHandler QueryParkedOrderResponse;
        public event QuerySettlementInfoConfirmEventHandler QuerySettlementInfoConfirmResponse;
        /// <summary>
        /// Raised by OnQuerySettlementInfo with the marshalled settlement record.
        /// </summary>
        public event QuerySettlementInfoEventHandler QuerySettlementInfoResponse;
        /// <summary>
        /// 成交查询响应
        /// </summary>
        public event QueryTradeEventHandler QueryTradeResponse;
        /// <summary>
        /// 投资者账户响应事件
        /// </summary>
        public event QueryTradingAccountEventHandler QueryTradingAccountResponse;
        /// <summary>
        /// 交易编码响应
        /// </summary>
        public event QueryTradingCodeEventHandler QueryTradingCodeResponse;
        /// <summary>
        /// Raised by OnQueryTradingNotice for each trading-notice record.
        /// </summary>
        public event QueryTradingNoticeEventHandler QueryTradingNoticeResponse;
        public event QueryTransferBankEventHandler QueryTransferBankResponse;
        public event RemoveParkedOrderActionEventHandler RemoveParkedOrderActionResponse;
        public event RemoveParkedOrderEventHandler RemoveParkedOrderResponse;
      
        /// <summary>
        /// 合约交易状态通知事件
        /// </summary>
        public event ReturnInstrumentStatusEventHandler ReturnInstrumentStatusResponse;
        /// <summary>
        /// 报单通知事件
        /// </summary>
        public event ReturnOrderEventHandler ReturnOrderResponse;
        /// <summary>
        /// 成交通知事件
        /// </summary>
        public event ReturnTradeEventHandler ReturnTradeResponse;
        public event ReturnTradingNoticeEventHandler ReturnTradingNoticeResponse;
        /// <summary>
        /// 结算请求响应事件
        /// </summary>
        public event SettlementInfoConfirmEventHandler SettlementInfoConfirmResponse;
        /// <summary>
        /// Raised by OnTradingAccountPasswordUpdate whether or not the response carries an error.
        /// </summary>
        public event TradingAccountPasswordUpdateEventHandler TradingAccountPasswordUpdateResponse;
        public event TransferBankToFutureEventHandler TransferBankToFutureResponse;
        public event TransferFutureToBankEventHandler TransferFutureToBankResponse;
        public event TransferQryBankEventHandler TransferQryBankResponse;
        public event TransferQryDetailEventHandler TransferQryDetailResponse;
        public event UserLogoutEventHandler UserLogoutResponse;
        /// <summary>
        /// Raised by OnUserPasswordUpdate whether or not the response carries an error.
        /// </summary>
        public event UserPasswordUpdateEventHandler UserPasswordUpdateResponse;
        public event InsertOrderEventHandler UserInsertOrderAction;
        #endregion

        // Record status
        private bool isConnect = false;
        private bool isLogin = false;
        /// <summary>
        /// Set to true by OnSettlementInfoConfirm when the confirmation response reports no error.
        /// </summary>
        private bool isSettlementConfirm = false;

        /// <summary>
        /// 当前报单引用
        /// </summary>
        int _currentOrderRef = 120000;
        /// <summary>
        /// 实例句柄
        /// </summary>
        IntPtr _instance = IntPtr.Zero;
        /// <summary>
        /// 监听类
        /// </summary>
        CTPTraderListener _listener = null;
        /// <summary>
        /// 请求计数器
        /// </summary>
        int _nRequestId = 0;
        /// <summary>
        /// 同步锁
        /// </summary>
        readonly object _lockObj = new object();

        /// <summary>
        /// 构造交易类
        /// </summary>
        /// <param name="brokerID">经纪公司ID</param>
        /// <param name="accountID">投资者账号</param>
        public CTPTrader(string brokerID, string accountID)
        {
            // Builds a folder under the current working directory named by broker and then
            // account, and creates it if it is missing. The path is then given to CreateTraderApi,
            // so each broker/account pair gets its own flow directory.
            string flowPath = System.IO.Directory.GetCurrentDirectory() + "\\\\" + brokerID + "\\\\" + accountID + "\\\\";
            if (!System.IO.Directory.Exists(flowPath))
            {
                System.IO.Directory.CreateDirectory(flowPath);
            }
            // The API must exist before the listener is registered with it; the listener's
            // back-reference is set first so no callback finds trader null.
            _instance = CTPWrapper.CreateTraderApi(flowPath);
            _listener = new CTPTraderListener();
            _listener.trader = this;
            CTPWrapper.TraderRegisterSpi(_instance, _listener.Instance);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="frontAddress">交易前置地址</param>
        public void Init(string[] frontAddress)
        {
            // Public and private topic subscriptions are made before TraderInit, which must come
            // last.
            CTPWrapper.TraderSubscribePublicTopic(_instance, 0);
            CTPWrapper.TraderSubscribePrivateTopic(_instance, 0);
            foreach (var address in frontAddress)
            {
                // Each address is registered in turn; FrontAddress ends up as the last one.
                CTPWrapper.TraderRegisterFront(_instance, address);
                FrontAddress = address;
            }
            CTPWrapper.TraderInit(_instance);
        }

        /// <summary>
        /// 终端认证
        /// </summary>
        public void Authenticate(string brokerID, string userID, string userProductInfo, string authCode, string appID)
        {
            // Stores the broker and user IDs, so later requests that read BrokerID and InvestorID
            // work even if Login has not yet been called.
            BrokerID = brokerID;
            InvestorID = userID;
            CThostFtdcReqAuthenticateField req = new CThostFtdcReqAuthenticateField
            {
                BrokerID = BrokerID,
                UserID = userID,
                UserProductInfo = userProductInfo,
                AuthCode = authCode,
                AppID = appID
            };
            // Sends the authentication request with a fresh request ID. The reply arrives through
            // OnAuthenticate.
            CTPWrapper.TraderReqAuthenticate(_instance, req, ++_nRequestId);
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        public void Login(string brokerID, string userID, string password)
        {
            // Overwrites the stored IDs. OnUserLogin may later replace BrokerID with the value
            // from the server's reply.
            BrokerID = brokerID;
            InvestorID = userID;
            CThostFtdcReqUserLoginField req = new CThostFtdcReqUserLoginField
            {
                BrokerID = BrokerID,
                UserID = InvestorID,
                Password = password
            };
            // The reply goes to OnUserLogin, which sets the session, front and login state.
            CTPWrapper.TraderReqUserLogin(_instance, req, ++_nRequestId);
        }

        /// <summary>
        /// 用戶口令更新请求
        /// </summary>
        public void UserPasswordUpdate(string oldPassword, string newPassword)
        {
            // Uses the stored InvestorID and BrokerID, so Login or Authenticate must have set them
            // first.
            CThostFtdcUserPasswordUpdateField field = new CThostFtdcUserPasswordUpdateField
            {
                UserID = InvestorID,
                BrokerID = BrokerID,
                OldPassword = oldPassword,
                NewPassword = newPassword
            };
            CTPWrapper.TraderReqUserPasswordUpdate(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 交易账户查询请求
        /// </summary>
        public void QueryTradingAccount()
        {
            CThostFtdcQryTradingAccountField field = new CThostFtdcQryTradingAccountField
            {
                BrokerID = BrokerID,
                InvestorID = InvestorID
            };
            // The result arrives through OnQueryTradingAccount as QueryTradingAccountResponse.
            CTPWrapper.TraderReqQryTradingAccount(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 投资者结算结果确认
        /// </summary>
        public void SettlementInfoConfirm()
        {
            CThostFtdcSettlementInfoConfirmField field = new CThostFtdcSettlementInfoConfirmField
            {
                BrokerID = BrokerID,
                InvestorID = InvestorID
            };
            // A successful reply sets isSettlementConfirm in OnSettlementInfoConfirm.
            CTPWrapper.TraderReqSettlementInfoConfirm(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 报单录入
        /// </summary>
        /// <returns>请求编号；报单未发出时为负数</returns>
        public int InsertOrder(CThostFtdcInputOrderField order)
        {
            if (order.InvestorID == "10000001") return -1;
            // The caller supplies the whole order field, including OrderRef; this overload does
            // not touch _currentOrderRef.
            int ret = CTPWrapper.TraderReqOrderInsert(_instance, order, ++_nRequestId);
            // If the native call returns non-zero, that code is passed back. Otherwise the request
            // ID just used is returned, e.g. the 5th request returns 5.
            return ret != 0 ? ret : _nRequestId;
        }

        /// <summary>
        /// 报单录入
        /// </summary>
        /// <param name="symbolCode"></param>
        /// <param name="price"></param>
        /// <param name="direct"></param>
        /// <param name="volume"></param>
        /// <param name="orderRef"></param>
        /// <param name="flag"></param>
        /// <param name="exchangeID"></param>
        /// <returns></returns>
        public CThostFtdcInputOrderField InsertOrder(string symbolCode, double price, CTPDirectionType direct, int volume, int orderRef, OffsetFlagType flag, string exchangeID)
        {
            // The lock serializes building and sending, including the _nRequestId increment, with
            // the other insert overload.
            lock (_lockObj)
            {
                // Builds a speculative limit order for the current account: GFD time condition,
                // any-volume condition with minimum 1, immediate trigger, no forced close. Only
                // the first byte of each combined flag array is set; the remaining four stay 0.
                CThostFtdcInputOrderField order = new CThostFtdcInputOrderField
                {
                    BrokerID = this.BrokerID,
                    InvestorID = this.InvestorID,
                    UserID = this.InvestorID,
                    ExchangeID = exchangeID,
                    InstrumentID = symbolCode,
                    OrderRef = orderRef.ToString(),
                    OrderPriceType = OrderPriceType.LimitPrice,
                    Direction = direct,
                    CombOffsetFlag = new byte[] { (byte)flag, 0, 0, 0, 0 },
                    CombHedgeFlag = new byte[] { (byte)HedgeFlagType.Speculation, 0, 0, 0, 0 },
                    LimitPrice = price,
                    VolumeTotalOriginal = volume,
                    TimeCondition = TimeConditionType.GFD,
                    VolumeCondition = VolumeConditionType.AV,
                    MinVolume = 1,
                    ContingentCondition = ContingentConditionType.Immediately,
                    ForceCloseReason = ForceCloseReasonType.NotForceClose,
                    IsAutoSuspend = true,
                    UserForceClose = false,
                };
                CTPWrapper.TraderReqOrderInsert(_instance, order, ++_nRequestId);
                // Returns the built field rather than a native return code, so the caller can
                // match later order callbacks by the OrderRef it passed in.
                return order;
            }
        }

        /// <summary>
        /// Builds the same kind of limit order as InsertOrder without an ExchangeID. The order
        /// reference is the current counter value followed by orderId, e.g. counter 120005 and
        /// orderId "A" give "120005A".
        /// </summary>
        public CThostFtdcInputOrderField InsertArbitrageOrder(string symbolCode, double price, CTPDirectionType direct, int volume, OffsetFlagType flag, string orderId)
        {
            lock (_lockObj)
            {
                CThostFtdcInputOrderField order = new CThostFtdcInputOrderField
                {
                    BrokerID = this.BrokerID,
                    InvestorID = this.InvestorID,
                    UserID = this.InvestorID,
                    InstrumentID = symbolCode,
                    OrderRef = _currentOrderRef.ToString() + orderId,
                    OrderPriceType = OrderPriceType.LimitPrice,
                    Direction = direct,
                    CombOffsetFlag = new byte[] { (byte)flag, 0, 0, 0, 0 },
                    CombHedgeFlag = new byte[] { (byte)HedgeFlagType.Speculation, 0, 0, 0, 0 },
                    LimitPrice = price,
                    VolumeTotalOriginal = volume,
                    TimeCondition = TimeConditionType.GFD,
                    VolumeCondition = VolumeConditionType.AV,
                    MinVolume = 1,
                    ContingentCondition = ContingentConditionType.Immediately,
                    ForceCloseReason = ForceCloseReasonType.NotForceClose,
                    IsAutoSuspend = true,
                    UserForceClose = false,
                };
                // The counter advances only after its old value has gone into OrderRef, so the
                // next call uses 120006. This happens under the same lock as the counter
                // accessors.
                _currentOrderRef++;
                CTPWrapper.TraderReqOrderInsert(_instance, order, ++_nRequestId);
                return order;
            }
        }

        /// <summary>
        /// 报单操作--删单
        /// </summary>
        /// <param name="order">报单</param>
        public void DeleteOrder(CThostFtdcOrderField order)
        {
            // Targets the order both by FrontID, SessionID and OrderRef and by ExchangeID and
            // OrderSysID, all copied from the given order record. Broker and investor come from
            // this trader.
            CThostFtdcInputOrderActionField field = new CThostFtdcInputOrderActionField
            {
                BrokerID = BrokerID,
                InvestorID = InvestorID,
                FrontID = order.FrontID,
                SessionID = order.SessionID,
                OrderRef = order.OrderRef,
                ExchangeID = order.ExchangeID,
                OrderSysID = order.OrderSysID,
                InstrumentID = order.InstrumentID,
                ActionFlag = ActionFlagType.Delete
            };
            // The reply comes through OnOrderAction; the cancelled order's state comes back
            // through OnReturnOrder.
            CTPWrapper.TraderReqOrderAction(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询投资者持仓
        /// </summary>
        public void QueryInvestorPosition()
        {
            CThostFtdcQryInvestorPositionField field = new CThostFtdcQryInvestorPositionField();
            field.BrokerID = this.BrokerID;
            field.InvestorID = this.InvestorID;
            // InstrumentID is left unset, unlike the overload below that narrows the query to one
            // instrument.
            CTPWrapper.TraderReqQryInvestorPosition(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询投资者持仓
        /// </summary>
        /// <param name="instrumentId"></param>
        public void QueryInvestorPosition(string instrumentId)
        {
            CThostFtdcQryInvestorPositionField field = new CThostFtdcQryInvestorPositionField();
            field.BrokerID = this.BrokerID;
            field.InvestorID = this.InvestorID;
            field.InstrumentID = instrumentId;
            // Same as the parameterless overload but narrowed to instrumentId.
            CTPWrapper.TraderReqQryInvestorPosition(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询投资者持仓明细
        /// </summary>
        public void QueryInvestorPositionDetail()
        {
            CThostFtdcQryInvestorPositionDetailField field = new CThostFtdcQryInvestorPositionDetailField();
            field.BrokerID = this.BrokerID;
            field.InvestorID = this.InvestorID;
            CTPWrapper.TraderReqQryInvestorPositionDetail(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询报单
        /// </summary>
        public void QueryOrder()
        {
            CThostFtdcQryOrderField field = new CThostFtdcQryOrderField();
            field.BrokerID = BrokerID;
            field.InvestorID = this.InvestorID;
            CTPWrapper.TraderReqQryOrder(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询交易编码
        /// </summary>
        public void QueryTradingCode()
        {
            CThostFtdcQryTradingCodeField field = new CThostFtdcQryTradingCodeField();
            field.BrokerID = this.BrokerID;
            field.InvestorID = this.InvestorID;
            CTPWrapper.TraderReqQryTradingCode(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询投资者结算结果
        /// </summary>
        /// <param name="date">交易日</param>
        public void QuerySettlementInfo(DateTime date)
        {
            CThostFtdcQrySettlementInfoField field = new CThostFtdcQrySettlementInfoField
            {
                BrokerID = BrokerID,
                InvestorID = InvestorID,
                TradingDay = date.ToString("yyyyMMdd")
            };

            CTPWrapper.TraderReqQrySettlementInfo(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询投资者结算结果
        /// </summary>
        public void QuerySettlementInfo()
        {
            // Identical to the dated overload except that TradingDay is an empty string.
            CThostFtdcQrySettlementInfoField field = new CThostFtdcQrySettlementInfoField
            {
                BrokerID = BrokerID,
                InvestorID = InvestorID,
                TradingDay = ""
            };

            CTPWrapper.TraderReqQrySettlementInfo(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询投资者
        /// </summary>
        public void QueryInvestor()
        {
            CThostFtdcQryInvestorField field = new CThostFtdcQryInvestorField();
            field.BrokerID = this.BrokerID;
            field.InvestorID = this.InvestorID;
            CTPWrapper.TraderReqQryInvestor(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询合约
        /// </summary>
        public void QueryInstrument(string instrumentID)
        {
            CThostFtdcQryInstrumentField field = new CThostFtdcQryInstrumentField();
            field.InstrumentID = instrumentID;
            // Only InstrumentID is filled; broker and investor are not sent with this query.
            CTPWrapper.TraderReqQryInstrument(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 诸如期货这种对多空持仓算保证金不同的合约必须调用此方法
        /// </summary>
        /// <param name="brokerID"></param>
        /// <param name="instrumentID"></param>
        /// <param name="investorID"></param>
        /// <param name="hedgeFlag">投机or套保</param>
        public void QueryInstrumentMarginRate(string brokerID, string instrumentID, string investorID, HedgeFlagType hedgeFlag)
        {
            // Unlike most queries, broker and investor come from the arguments rather than the
            // stored fields.
            CThostFtdcQryInstrumentMarginRateField field = new CThostFtdcQryInstrumentMarginRateField();
            field.BrokerID = brokerID;
            field.HedgeFlag = hedgeFlag;
            field.InstrumentID = instrumentID;
            field.InvestorID = investorID;
            CTPWrapper.TraderReqQryInstrumentMarginRate(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询投资者组合持仓明细
        /// </summary>
        public void QueryInvestorPositionCombineDetail()
        {
            CThostFtdcQryInvestorPositionCombineDetailField field = new CThostFtdcQryInvestorPositionCombineDetailField();
            field.BrokerID = BrokerID;
            field.InvestorID = InvestorID;
            CTPWrapper.TraderReqQryInvestorPositionCombineDetail(_instance, field, ++_nRequestId);
        }


        /// <summary>
        /// 请求查询成交
        /// </summary>
        public void QueryTrade()
        {
            CThostFtdcQryTradeField field = new CThostFtdcQryTradeField();
            field.BrokerID = this.BrokerID;
            field.InvestorID = this.InvestorID;
            CTPWrapper.TraderReqQryTrade(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询行情
        /// </summary>
        /// <param name="instrumentID"></param>
        public void QueryDepthMarketData(string instrumentID)
        {
            // Only the instrument is sent. The reply goes to OnQueryDepthMarketData.
            CThostFtdcQryDepthMarketDataField field = new CThostFtdcQryDepthMarketDataField
            {
                InstrumentID = instrumentID
            };
            CTPWrapper.TraderReqQryDepthMarketData(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 请求查询交易所
        /// </summary>
        /// <param name="exchangeID">交易所唯一ID(用SHFE,CZCE,DCE,CFFEX)</param>
        public void QueryExchange(string exchangeID)
        {
            CThostFtdcQryExchangeField field = new CThostFtdcQryExchangeField();
            field.ExchangeID = exchangeID;
            // The reply is raised as QueryExchangeResponse.
            CTPWrapper.TraderReqQryExchange(_instance, field, ++_nRequestId);
        }

        /// <summary>
        /// 查询合约手续费对象
        /// </summary>
        /// <param name="brokerID">投资者经纪公司ID</param>
        /// <param name="instrumentID">合约ID</param>
        /// <param name="investorID">投资者ID</param>
        public void QueryInstrumentCommissionRate(string brokerID, string instrumentID, string investorID)
        {
            // Broker and investor come from the arguments, as in QueryInstrumentMarginRate.
            CThostFtdcQryInstrumentCommissionRateField field = new CThostFtdcQryInstrumentCommissionRateField();
            field.BrokerID = brokerID;
            field.InstrumentID = instrumentID;
            field.InvestorID = investorID;
            CTPWrapper.TraderReqQryInstrumentCommissionRate(_instance, field, ++_nRequestId);
        }



        #region IDisposable Members

        /// <summary>
        /// 释放对象
        /// </summary>
        public void Dispose()
        {
            // Releases the native API handle created in the constructor.
            CTPWrapper.TraderRelease(_instance);
        }
        #endregion

        /// <summary>
        /// Bridges native SPI callbacks into CTPTrader. It fills a struct of delegates pointing at
        /// its handlers, asks the native side to build an SPI object from them, and forwards each
        /// response to the matching event on trader.
        /// </summary>
        private class CTPTraderListener
        {
            /// <summary>
            /// Holds every callback delegate. Keeping the struct in a field keeps the delegates
            /// reachable while native code may invoke them.
            /// </summary>
            internal CTPTraderSpiCallbackStruct callbackStruct;
            /// <summary>
            /// C++的Instance
            /// </summary>
            public IntPtr Instance { get { return _instance; } }

            /// <summary>
            /// CTP-Trader对象
            /// </summary>
            internal CTPTrader trader = null;

            /// <summary>
            /// SPI Instance
            /// </summary>
            IntPtr _instance = IntPtr.Zero;

            /// <summary>
            /// 输出字符串回调函数
            /// </summary>
            OutputCallback outputCallback = null;

            /// <summary>
            /// 构造函数
            /// </summary>
            internal CTPTraderListener()
            {
                // The callback struct must be filled before CreateTraderSpiClass receives it.
                InitCallbackList();
                _instance = CTPWrapper.CreateTraderSpiClass(callbackStruct);
                // Stored in a field so the delegate given to SetOutputCallback stays alive.
                outputCallback = new OutputCallback(OutputString);
                CTPWrapper.SetOutputCallback(_instance, outputCallback);
            }

            public void OutputString(string msg)
            {
            }

            /// <summary>
            /// 初始化回调函数代理列表
            /// </summary>
            private void InitCallbackList()
            {
                // Each entry wraps a handler below; a handler with an empty body simply ignores
                // that callback.
                callbackStruct = new CTPTraderSpiCallbackStruct();
                callbackStruct.FrontConnectedCallback = new FrontConnectedCallback(OnFrontConnected);
                callbackStruct.FrontDisconnectedCallback = new FrontDisconnectedCallback(OnFrontDisconnected);
                callbackStruct.HeartBeatWarningCallback = new HeartBeatWarningCallback(OnHeartBeatWarning);
                callbackStruct.AuthenticateCallback = new AuthenticateCallback(OnAuthenticate);
                callbackStruct.UserLoginCallback = new UserLoginCallback(OnUserLogin);
                callbackStruct.UserLogoutCallback = new UserLogoutCallback(OnUserLogout);
                callbackStruct.UserPasswordUpdateCallback = new UserPasswordUpdateCallback(OnUserPasswordUpdate);
                callbackStruct.TradingAccountPasswordUpdateCallback = new TradingAccountPasswordUpdateCallback(OnTradingAccountPasswordUpdate);
                callbackStruct.OrderInsertCallback = new OrderInsertCallback(OnOrderInsert);
                callbackStruct.ParkedOrderInsertCallback = new ParkedOrderInsertCallback(OnParkedOrderInsert);
                callbackStruct.ParkedOrderActionCallback = new ParkedOrderActionCallback(OnParkedOrderAction);
                callbackStruct.OrderActionCallback = new OrderActionCallback(OnOrderAction);
                callbackStruct.QueryMaxOrderVolumeCallback = new QueryMaxOrderVolumeCallback(OnQueryMaxOrderVolume);
                callbackStruct.SettlementInfoConfirmCallback = new SettlementInfoConfirmCallback(OnSettlementInfoConfirm);
                callbackStruct.TransferBankToFutureCallback = new TransferBankToFutureCallback(OnTransferBankToFuture);
                callbackStruct.TransferFutureToBankCallback = new TransferFutureToBankCallback(OnTransferFutureToBank);
                callbackStruct.TransferQryBankCallback = new TransferQryBankCallback(OnTransferQryBank);
                callbackStruct.TransferQryDetailCallback = new TransferQryDetailCallback(OnTransferQryDetail);
                callbackStruct.RemoveParkedOrderCallback = new RemoveParkedOrderCallback(OnRemoveParkedOrder);
                callbackStruct.RemoveParkedOrderActionCallback = new RemoveParkedOrderActionCallback(OnRemoveParkedOrderAction);
                callbackStruct.QueryOrderCallback = new QueryOrderCallback(OnQueryOrder);
                callbackStruct.QueryTradeCallback = new QueryTradeCallback(OnQueryTrade);
                callbackStruct.QueryInvestorPositionCallback = new QueryInvestorPositionCallback(OnQueryInvestorPosition);
                callbackStruct.QueryTradingAccountCallback = new QueryTradingAccountCallback(OnQueryTradingAccount);
                callbackStruct.QueryInvestorCallback = new QueryInvestorCallback(OnQueryInvestor);
                callbackStruct.QueryTradingCodeCallback = new QueryTradingCodeCallback(OnQueryTradingCode);
                callbackStruct.QueryInstrumentMarginRateCallback = new QueryInstrumentMarginRateCallback(OnQueryInstrumentMarginRate);
                callbackStruct.QueryInstrumentCommissionRateCallback = new QueryInstrumentCommissionRateCallback(OnQueryInstrumentCommissionRate);
                callbackStruct.QueryExchangeCallback = new QueryExchangeCallback(OnQueryExchange);
                callbackStruct.QueryInstrumentCallback = new QueryInstrumentCallback(OnQueryInstrument);
                callbackStruct.QueryDepthMarketDataCallback = new QueryDepthMarketDataCallback(OnQueryDepthMarketData);
                callbackStruct.QuerySettlementInfoCallback = new QuerySettlementInfoCallback(OnQuerySettlementInfo);
                callbackStruct.QueryTransferBankCallback = new QueryTransferBankCallback(OnQueryTransferBank);
                callbackStruct.QueryInvestorPositionDetailCallback = new QueryInvestorPositionDetailCallback(OnQueryInvestorPositionDetail);
                callbackStruct.QueryNoticeCallback = new QueryNoticeCallback(OnQueryNotice);
                callbackStruct.QuerySettlementInfoConfirmCallback = new QuerySettlementInfoConfirmCallback(OnQuerySettlementInfoConfirm);
                callbackStruct.QueryInvestorPositionCombineDetailCallback = new QueryInvestorPositionCombineDetailCallback(OnQueryInvestorPositionCombineDetail);
                callbackStruct.ErrorCallback = new ErrorCallback(OnError);
                callbackStruct.ReturnOrderCallback = new ReturnOrderCallback(OnReturnOrder);
                callbackStruct.ReturnTradeCallback = new ReturnTradeCallback(OnReturnTrade);
                callbackStruct.ErrorReturnOrderInsertCallback = new ErrorReturnOrderInsertCallback(OnErrorReturnOrderInsert);
                callbackStruct.ErrorReturnOrderActionCallback = new ErrorReturnOrderActionCallback(OnErrorReturnOrderAction);
                callbackStruct.ReturnInstrumentStatusCallback = new ReturnInstrumentStatusCallback(OnReturnInstrumentStatus);
                callbackStruct.ReturnTradingNoticeCallback = new ReturnTradingNoticeCallback(OnReturnTradingNotice);
                callbackStruct.QueryContractBankCallback = new QueryContractBankCallback(OnQueryContractBank);
                callbackStruct.QueryParkedOrderCallback = new QueryParkedOrderCallback(OnQueryParkedOrder);
                callbackStruct.QueryParkedOrderActionCallback = new QueryParkedOrderActionCallback(OnQueryParkedOrderAction);
                callbackStruct.QueryTradingNoticeCallback = new QueryTradingNoticeCallback(OnQueryTradingNotice);
            }

            #region OnResponse

            /// <summary>
            /// CTP错误回报
            /// </summary>
            /// <param name="pRspInfo">错误码</param>
            /// <returns>true表示有错，false表示无错</returns>
            internal bool IsResponseError(IntPtr pRspInfo)
            {
                // A null info pointer counts as no error. Otherwise the struct is marshalled and
                // any non-zero ErrorID counts as an error, e.g. ErrorID 0 gives false.
                if (pRspInfo == IntPtr.Zero)
                {
                    return false;
                }
                else
                {
                    CThostFtdcRspInfoField RspInfo = PInvokeUtility<CThostFtdcRspInfoField>.GetObjectFromIntPtr(pRspInfo);
                    if (RspInfo.ErrorID != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// 当客户端与交易托管系统建立起通信连接时，该方法被调用
            /// </summary>
            internal void OnFrontConnected()
            {
                // The flag is set before handlers run, so a FrontConnectedResponse handler already
                // sees IsConnect as true.
                trader.isConnect = true;
                if (trader.FrontConnectedResponse != null)
                {
                    trader.FrontConnectedResponse(trader, new FrontConnectedEventArgs());
                }
            }

            /// <summary>
            /// 当客户端与交易托管系统通信连接断开时，该方法被调用
            /// </summary>
            internal void OnFrontDisconnected(int nReason)
            {
                // Cleared before handlers run; the disconnect reason is passed through unchanged.
                trader.isConnect = false;
                if (trader.FrontDisconnectedResponse != null)
                {
                    trader.FrontDisconnectedResponse(trader, new FrontDisconnectedEventArgs(nReason));
                }
            }

            /// <summary>
            /// 心跳超时警告。当长时间未收到报文时，该方法被调用。
            /// </summary>
            /// <param name="nTimeLapse">距离上次接收报文的时间</param>
            internal void OnHeartBeatWarning(int nTimeLapse)
            {
                if (trader.HeartBeatWarningResponse != null)
                {
                    trader.HeartBeatWarningResponse(trader, new HeartBeatWarningEventArgs(nTimeLapse));
                }
            }

            /// <summary>
            /// 客户端认证响应
            /// </summary>
            internal void OnAuthenticate(IntPtr pRspAuthenticate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // The event is raised whether or not pRspInfo reports an error; handlers get both
                // the raw pointer and the marshalled struct.
                CThostFtdcRspAuthenticateField RspAuthenticate = PInvokeUtility<CThostFtdcRspAuthenticateField>.GetObjectFromIntPtr(pRspAuthenticate);
                if (trader.AuthenticateResponse != null)
                {
                    trader.AuthenticateResponse(trader, new AuthenticateEventArgs(pRspAuthenticate,
                        new CTPResponseInfo(pRspInfo), nRequestID, bIsLast, RspAuthenticate));
                }
            }

            /// <summary>
            /// 登录请求响应
            /// </summary>
            internal void OnUserLogin(IntPtr pRspUserLogin, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                CThostFtdcRspUserLoginField RspUserLogin = PInvokeUtility<CThostFtdcRspUserLoginField>.GetObjectFromIntPtr(pRspUserLogin);

                // Session state changes only on a successful login. The event below is raised
                // either way.
                if (!IsResponseError(pRspInfo))
                {
                    if (trader.SessionID != RspUserLogin.SessionID)  // 重新计算全局唯一报单引用计数器
                    {
                        // A new session restarts order references from the server's MaxOrderRef,
                        // or from 0 if it does not parse, then adds one; e.g. "15" gives 16. The
                        // first successful login has a different SessionID from the initial 0
                        // whenever the server's session ID is not 0, so the 120000 start value is
                        // replaced then.
                        trader._currentOrderRef = int.TryParse(RspUserLogin.MaxOrderRef, out int maxRef) ? maxRef : 0;
                        trader._currentOrderRef++;
                    }
                    // The SessionID is stored after the comparison above, so a repeated login in
                    // the same session keeps the counter running.
                    trader.SessionID = RspUserLogin.SessionID;
                    trader.FrontID = RspUserLogin.FrontID;
                    trader.BrokerID = RspUserLogin.BrokerID;
                    trader.isLogin = true;
                }
                // Raised even when the login failed; handlers must check the response info.
                if (trader.UserLoginResponse != null)
                {
                    trader.UserLoginResponse(trader,
                       new UserLoginEventArgs(pRspUserLogin, new CTPResponseInfo(pRspInfo),
                       nRequestID, bIsLast, RspUserLogin));
                }
            }

            /// <summary>
            /// 登出请求响应
            /// </summary>
            internal void OnUserLogout(IntPtr pUserLogout, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 用戶口令更新请求响应
            /// </summary>
            internal void OnUserPasswordUpdate(IntPtr pUserPasswordUpdate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // The payload is marshalled unconditionally and the event is raised whatever the
                // error state.
                CThostFtdcUserPasswordUpdateField UserPasswordUpdate = PInvokeUtility<CThostFtdcUserPasswordUpdateField>.GetObjectFromIntPtr(pUserPasswordUpdate);
                UserPasswordUpdateEventArgs e = new UserPasswordUpdateEventArgs(UserPasswordUpdate, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.UserPasswordUpdateResponse != null)
                {
                    trader.UserPasswordUpdateResponse(trader, e);
                }
            }

            /// <summary>
            /// 资金账户口令更新请求响应
            /// </summary>
            internal void OnTradingAccountPasswordUpdate(IntPtr pTradingAccountPasswordUpdate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                CThostFtdcTradingAccountPasswordUpdateField TradingAccountPasswordUpdate = PInvokeUtility<CThostFtdcTradingAccountPasswordUpdateField>.GetObjectFromIntPtr(pTradingAccountPasswordUpdate);
                TradingAccountPasswordUpdateEventArgs e = new TradingAccountPasswordUpdateEventArgs(TradingAccountPasswordUpdate, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.TradingAccountPasswordUpdateResponse != null)
                {
                    trader.TradingAccountPasswordUpdateResponse(trader, e);
                }
            }

            /// <summary>
            /// 报单录入请求响应
            /// </summary>
            internal void OnOrderInsert(IntPtr pInputOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Each order-insert reply is forwarded as-is; error checking is left to handlers
                // through the response info.
                CThostFtdcInputOrderField InputOrder = PInvokeUtility<CThostFtdcInputOrderField>.GetObjectFromIntPtr(pInputOrder);
                OrderInsertEventArgs e = new OrderInsertEventArgs(InputOrder, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.OrderInsertResponse != null)
                {
                    trader.OrderInsertResponse(trader, e);
                }
            }

            /// <summary>
            /// 预埋单录入请求响应。
            /// </summary>
            internal void OnParkedOrderInsert(IntPtr pParkedOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 预埋撤单录入请求响应。
            /// </summary>
            internal void OnParkedOrderAction(IntPtr pParkedOrderAction, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 报单操作请求响应
            /// </summary>
            internal void OnOrderAction(IntPtr pInputOrderAction, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // The reply is marshalled as CThostFtdcOrderActionField and raised whatever the
                // error state.
                CThostFtdcOrderActionField InputOrderAction = PInvokeUtility<CThostFtdcOrderActionField>.GetObjectFromIntPtr(pInputOrderAction);
                OrderActionEventArgs e = new OrderActionEventArgs(InputOrderAction, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.OrderActionResponse != null)
                {
                    trader.OrderActionResponse(trader, e);
                }

            }

            /// <summary>查询最大报单数量响应</summary>
            internal void OnQueryMaxOrderVolume(IntPtr pQueryMaxOrderVolume, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>投资者结算结果确认响应</summary>
            internal void OnSettlementInfoConfirm(IntPtr pSettlementInfoConfirm, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Only an error-free reply marks settlement as confirmed; the event is raised
                // either way.
                if (!IsResponseError(pRspInfo))
                {
                    trader.isSettlementConfirm = true;
                }
                if (trader.SettlementInfoConfirmResponse != null)
                    trader.SettlementInfoConfirmResponse(trader, new SettlementInfoConfirmEventArgs(pSettlementInfoConfirm,
                        new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
            }

            /// <summary>银行发起银行资金转期货响应</summary>
            internal void OnTransferBankToFuture(IntPtr pTransferBankToFutureRsp, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>期货发起期货资金转银行响应</summary>
            internal void OnTransferFutureToBank(IntPtr pTransferFutureToBankRsp, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>查询银行余额响应</summary>
            internal void OnTransferQryBank(IntPtr pTransferQryBankRsp, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>查询银行流水响应</summary>
            internal void OnTransferQryDetail(IntPtr pTransferQryDetailRsp, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>删除预埋单响应</summary>
            internal void OnRemoveParkedOrder(IntPtr pRemoveParkedOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>删除预埋撤单响应</summary>
            internal void OnRemoveParkedOrderAction(IntPtr pRemoveParkedOrderAction, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>请求查询报单响应 </summary>
            internal void OnQueryOrder(IntPtr pOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Each order record arrives as its own callback. bIsLast is forwarded so handlers
                // can tell when the reply ends.
                CThostFtdcOrderField order = PInvokeUtility<CThostFtdcOrderField>.GetObjectFromIntPtr(pOrder);
                QueryOrderEventArgs e = new QueryOrderEventArgs(order, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryOrderResponse != null)
                {
                    trader.QueryOrderResponse(trader, e);
                }
            }


            /// <summary>请求查询成交响应 </summary>
            internal void OnQueryTrade(IntPtr pTrade, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // One trade record per callback, raised whatever the error state.
                CThostFtdcTradeField Trade = PInvokeUtility<CThostFtdcTradeField>.GetObjectFromIntPtr(pTrade);
                QueryTradeEventArgs e = new QueryTradeEventArgs(Trade, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryTradeResponse != null)
                {
                    trader.QueryTradeResponse(trader, e);
                }
            }

            /// <summary>请求查询投资者持仓响应 </summary>
            internal void OnQueryInvestorPosition(IntPtr pInvestorPosition, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // One position record per callback; a per-instrument query uses the same event.
                CThostFtdcInvestorPositionField InvestorPosition = PInvokeUtility<CThostFtdcInvestorPositionField>.GetObjectFromIntPtr(pInvestorPosition);
                QueryInvestorPositionEventArgs e = new QueryInvestorPositionEventArgs(InvestorPosition, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInvestorPositionResponse != null)
                {
                    trader.QueryInvestorPositionResponse(trader, e);
                }
            }

            /// <summary>
            /// 投资者账户响应事件
            /// </summary>
            internal void OnQueryTradingAccount(IntPtr pTradingAccount, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // The account record is forwarded to QueryTradingAccountResponse whatever the
                // error state.
                CThostFtdcTradingAccountField tradingAccount = PInvokeUtility<CThostFtdcTradingAccountField>.GetObjectFromIntPtr(pTradingAccount);
                QueryTradingAccountEventArgs e = new QueryTradingAccountEventArgs(tradingAccount, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryTradingAccountResponse != null)
                {
                    trader.QueryTradingAccountResponse(trader, e);
                }
            }

            /// <summary>
            /// 请求查询投资者响应
            /// </summary>
            internal void OnQueryInvestor(IntPtr pInvestor, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Unlike most handlers here, an error reply raises no event at all, and the
                // payload is marshalled only on success.
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcInvestorField Investor = PInvokeUtility<CThostFtdcInvestorField>.GetObjectFromIntPtr(pInvestor);
                    if (trader.QueryInvestorResponse != null)
                        trader.QueryInvestorResponse(trader, new QueryInvestorEventArgs(Investor, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
                }
            }

            /// <summary>
            /// 交易编码响应
            /// </summary>
            internal void OnQueryTradingCode(IntPtr pTradingCode, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Forwarded whatever the error state.
                CThostFtdcTradingCodeField tradingCode = PInvokeUtility<CThostFtdcTradingCodeField>.GetObjectFromIntPtr(pTradingCode);
                QueryTradingCodeEventArgs e = new QueryTradingCodeEventArgs(tradingCode, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryTradingCodeResponse != null)
                {
                    trader.QueryTradingCodeResponse(trader, e);
                }
            }

            /// <summary>
            /// 合约保证金率
            /// </summary>
            internal void OnQueryInstrumentMarginRate(IntPtr pInstrumentMarginRate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // The margin-rate record is forwarded whatever the error state.
                CThostFtdcInstrumentMarginRateField instrumentMarginRate = PInvokeUtility<CThostFtdcInstrumentMarginRateField>.GetObjectFromIntPtr(pInstrumentMarginRate);
                QueryInstrumentMarginRateEventArgs e = new QueryInstrumentMarginRateEventArgs(instrumentMarginRate, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInstrumentMarginRateResponse != null)
                {
                    trader.QueryInstrumentMarginRateResponse(trader, e);
                }
            }

            /// <summary>
            /// 合约手续费率
            /// </summary>
            internal void OnQueryInstrumentCommissionRate(IntPtr pInstrumentCommissionRate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // The commission-rate record is forwarded whatever the error state.
                CThostFtdcInstrumentCommissionRateField commissionRate = PInvokeUtility<CThostFtdcInstrumentCommissionRateField>.GetObjectFromIntPtr(pInstrumentCommissionRate);
                QueryInstrumentCommissionRateEventArgs e = new QueryInstrumentCommissionRateEventArgs(commissionRate, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInstrumentCommissionRateResponse != null)
                {
                    trader.QueryInstrumentCommissionRateResponse(trader, e);
                }
            }

            /// <summary>
            /// 查询交易所响应
            /// </summary>
            internal void OnQueryExchange(IntPtr pExchange, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Forwarded whatever the error state.
                CThostFtdcExchangeField exchange = PInvokeUtility<CThostFtdcExchangeField>.GetObjectFromIntPtr(pExchange);
                QueryExchangeEventArgs e = new QueryExchangeEventArgs(exchange, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryExchangeResponse != null)
                {
                    trader.QueryExchangeResponse(trader, e);
                }
            }

            /// <summary>
            /// 可交易的合约
            /// </summary>
            internal void OnQueryInstrument(IntPtr pInstrument, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Each instrument record is forwarded; bIsLast marks the last one of the reply.
                CThostFtdcInstrumentField instrument = PInvokeUtility<CThostFtdcInstrumentField>.GetObjectFromIntPtr(pInstrument);
                QueryInstrumentEventArgs e = new QueryInstrumentEventArgs(instrument, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInstrumentResponse != null)
                {
                    trader.QueryInstrumentResponse(trader, e);
                }
            }

            /// <summary>
            /// 请求查询行情响应
            /// </summary>
            internal void OnQueryDepthMarketData(IntPtr pDepthMarketData, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Only the record and the response info reach handlers; nRequestID and bIsLast are
                // not passed on.
                CThostFtdcDepthMarketDataField DepthMarketData = PInvokeUtility<CThostFtdcDepthMarketDataField>.GetObjectFromIntPtr(pDepthMarketData);
                if (trader.QueryDepthMarketDataResponse != null)
                {
                    trader.QueryDepthMarketDataResponse(trader, new QueryDepthMarketDataEventArgs(DepthMarketData) { ResponseInfo = new CTPResponseInfo(pRspInfo) });
                }
            }

            /// <summary>
            /// 请求查询投资者结算结果响应
            /// </summary>
            internal void OnQuerySettlementInfo(IntPtr pSettlementInfo, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Forwarded with request ID and last flag, whatever the error state.
                CThostFtdcSettlementInfoField SettlementInfo = PInvokeUtility<CThostFtdcSettlementInfoField>.GetObjectFromIntPtr(pSettlementInfo);
                if (trader.QuerySettlementInfoResponse != null)
                {
                    trader.QuerySettlementInfoResponse(trader, new QuerySettlementInfoEventArgs(SettlementInfo,
                        new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
                }
            }

            /// <summary>
            /// 查询转帐银行响应
            /// </summary>
            internal void OnQueryTransferBank(IntPtr pTransferBank, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 请求查询投资者持仓明细响应
            /// </summary>
            internal void OnQueryInvestorPositionDetail(IntPtr pInvestorPositionDetail, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Each position-detail record is forwarded whatever the error state.
                CThostFtdcInvestorPositionDetailField InvestorPositionDetail = PInvokeUtility<CThostFtdcInvestorPositionDetailField>.GetObjectFromIntPtr(pInvestorPositionDetail);
                QueryInvestorPositionDetailEventArgs e = new QueryInvestorPositionDetailEventArgs(InvestorPositionDetail, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInvestorPositionDetailResponse != null)
                {
                    trader.QueryInvestorPositionDetailResponse(trader, e);
                }
            }

            /// <summary>
            /// 查询公告响应
            /// </summary>
            internal void OnQueryNotice(IntPtr pNotice, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 请求查询结算信息确认响应
            /// </summary>
            internal void OnQuerySettlementInfoConfirm(IntPtr pSettlementInfoConfirm, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 请求查询投资者组合持仓明细响应
            /// </summary>
            internal void OnQueryInvestorPositionCombineDetail(IntPtr pInvestorPositionCombineDetail, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // As in OnQueryInvestor, an error reply raises nothing and the payload is
                // marshalled only on success.
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcInvestorPositionCombineDetailField InvestorPositionCombineDetail = PInvokeUtility<CThostFtdcInvestorPositionCombineDetailField>.GetObjectFromIntPtr(pInvestorPositionCombineDetail);
                    if (trader.QueryInvestorPositionCombineDetailResponse != null)
                        trader.QueryInvestorPositionCombineDetailResponse(trader, new QueryInvestorPositionCombineDetailEventArgs(InvestorPositionCombineDetail,
                            new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
                }
            }

            /// <summary>
            /// 错误应答
            /// </summary>
            internal void OnError(IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Raised only when the info actually carries a non-zero ErrorID.
                if (IsResponseError(pRspInfo) && trader.ErrorResponse != null)
                    trader.ErrorResponse(trader, new ErrorEventArgs(pRspInfo, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
            }

            /// <summary>
            /// 报单通知
            /// </summary>
            internal void OnReturnOrder(IntPtr pOrder)
            {
                // Locking on the listener runs order returns one at a time, so ReturnOrderResponse
                // handlers never overlap each other. Trade returns below take no lock.
                lock (this)
                {
                    CThostFtdcOrderField order = PInvokeUtility<CThostFtdcOrderField>.GetObjectFromIntPtr(pOrder);
                    ReturnOrderEventArgs e = new ReturnOrderEventArgs(order);
                    if (trader.ReturnOrderResponse != null)
                        trader.ReturnOrderResponse(trader, e);
                }
            }

            /// <summary>
            /// 成交通知
            /// </summary>
            internal void OnReturnTrade(IntPtr pTrade)
            {
                // Trade notices are marshalled and raised without locking, so they can run
                // alongside an order notice.
                CThostFtdcTradeField trade = PInvokeUtility<CThostFtdcTradeField>.GetObjectFromIntPtr(pTrade);
                ReturnTradeEventArgs e = new ReturnTradeEventArgs(trade);
                if (trader.ReturnTradeResponse != null)
                    trader.ReturnTradeResponse(trader, e);
            }

            /// <summary>
            /// 发出错误的报单请求响应
            /// </summary>
            internal void OnErrorReturnOrderInsert(IntPtr pInputOrder, IntPtr pRspInfo)
            {
                // Raised for every rejected insert, with the rejected order and its error info.
                CThostFtdcInputOrderField order = PInvokeUtility<CThostFtdcInputOrderField>.GetObjectFromIntPtr(pInputOrder);
                ErrorReturnOrderInsertEventArgs e = new ErrorReturnOrderInsertEventArgs(order, new CTPResponseInfo(pRspInfo));
                if (trader.ErrorReturnOrderInsertResponse != null)
                    trader.ErrorReturnOrderInsertResponse(trader, e);
            }

            /// <summary>
            /// 对应错误的报单操作请求
            /// </summary>
            internal void OnErrorReturnOrderAction(IntPtr pOrderAction, IntPtr pRspInfo)
            {
            }

            /// <summary>
            /// 合约交易状态通知
            /// </summary>
            internal void OnReturnInstrumentStatus(IntPtr pInstrumentStatus)
            {
                // Forwarded with no request ID, since it is a push notification.
                CThostFtdcInstrumentStatusField InstrumentStatus = PInvokeUtility<CThostFtdcInstrumentStatusField>.GetObjectFromIntPtr(pInstrumentStatus);
                ReturnInstrumentStatusEventArgs e = new ReturnInstrumentStatusEventArgs(InstrumentStatus);
                if (trader.ReturnInstrumentStatusResponse != null)
                    trader.ReturnInstrumentStatusResponse(trader, e);
            }

            /// <summary>
            /// 交易通知
            /// </summary>
            internal void OnReturnTradingNotice(IntPtr pTradingNoticeInfo)
            {
            }

            /// <summary>
            /// 查询签约银行响应
            /// </summary>
            internal void OnQueryContractBank(IntPtr pContractBank, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 请求查询预埋单响应
            /// </summary>
            internal void OnQueryParkedOrder(IntPtr pParkedOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 请求查询预埋撤单响应
            /// </summary>
            internal void OnQueryParkedOrderAction(IntPtr pParkedOrderAction, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }

            /// <summary>
            /// 请求查询交易通知响应
            /// </summary>
            internal void OnQueryTradingNotice(IntPtr pTradingNotice, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Each notice record is forwarded whatever the error state.
                CThostFtdcTradingNoticeField TradingNotice = PInvokeUtility<CThostFtdcTradingNoticeField>.GetObjectFromIntPtr(pTradingNotice);
                QueryTradingNoticeEventArgs e = new QueryTradingNoticeEventArgs(TradingNotice, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryTradingNoticeResponse != null)
                {
                    trader.QueryTradingNoticeResponse(trader, e);
                }
            }
            #endregion
        }
    }
}
