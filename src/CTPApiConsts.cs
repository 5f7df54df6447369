/*
 * Declares the byte-backed enumerations, callback signatures and callback tables that the interop
 * layer passes to and from unmanaged code. Each enum uses byte as its underlying type, so a member
 * takes exactly one byte wherever it appears in marshalled data. Every enum value here is 48 or
 * higher, so no enum has a member equal to zero. The internal callback delegates receive raw
 * pointers, a request id and a one-byte flag. The two sequential structs bundle such delegates in
 * a fixed order, so that unmanaged code can read them as a block of function pointers.
 */
using System;
using System.Runtime.InteropServices;


namespace GalraZo.CTPInterop
{
    /// <summary>
    /// Values run from 48 to 51 with no gaps, in declaration order. A byte from unmanaged data
    /// outside that range still converts to this type without error, and becomes an unnamed value
    /// that no switch case matches.
    /// </summary>
    public enum AMLCheckStatusType : byte
    {
        Init = 48,
        Checking = 49,
        Checked = 50,
        RefuseReport = 51,
    }
    /// <summary>
    /// Only two members exist, so Enum.IsDefined is false for every other byte, including the 0
    /// that a zero-initialized field holds.
    /// </summary>
    public enum AMLGenStatusType : byte
    {
        Program = 48,
        HandWork = 49,
    }
    /// <summary>
    /// Numbering starts at 49 here, so 48, which is valid in the enums above, is undefined for this
    /// type.
    /// </summary>
    public enum AccountSettlementParamIDType : byte
    {
        BaseMargin = 49,
        LowestInterest = 50,
    }
    public enum AccountSourceType : byte
    {
        FBTransfer = 48,
        ManualEntry = 49,
    }
    /// <summary>
    /// The values have gaps: Delete is 48 and Modify is 51. Adding 1 to one member does not reach
    /// the next, and 49 and 50 are unnamed.
    /// </summary>
    public enum ActionFlagType : byte
    {
        Delete = 48,
        Modify = 51,
    }
    public enum ActionTypeType : byte
    {
        Exec = 49,
        Abandon = 50,
    }
    public enum ActiveType : byte
    {
        Intraday = 49,
        Long = 50,
    }
    public enum AlgoType : byte
    {
        HandlePositionAlgo = 49,
        FindMarginRateAlgo = 50,
    }
    /// <summary>
    /// None is the highest value (52), not zero, so a default-initialized field of this type is not
    /// equal to None.
    /// </summary>
    public enum AlgorithmType : byte
    {
        All = 49,
        OnlyLost = 50,
        OnlyGain = 51,
        None = 52,
    }
    /// <summary>
    /// Disable is 50, not 49, so 49 falls between the two members and is undefined.
    /// </summary>
    public enum AllWithoutTradeType : byte
    {
        Enable = 48,
        Disable = 50,
    }
    /// <summary>
    /// Other jumps to 57, which leaves 54 through 56 undefined after the contiguous block from 49
    /// to 53.
    /// </summary>
    public enum AmTypeType : byte
    {
        Bank = 49,
        Securities = 50,
        Fund = 51,
        Insurance = 52,
        Trust = 53,
        Other = 57,
    }
    /// <summary>
    /// Level n is stored as 48 + n. For example, CheckLevel2 is 48 + 2 = 50, so the level number
    /// can be recovered by subtracting 48.
    /// </summary>
    public enum AmlCheckLevelType : byte
    {
        CheckLevel0 = 48,
        CheckLevel1 = 49,
        CheckLevel2 = 50,
        CheckLevel3 = 51,
    }
    public enum AmlDateType : byte
    {
        DrawDay = 48,
        TouchDay = 49,
    }
    /// <summary>
    /// The sequence skips 55: CancelInvestor is 54 and FreezeAccount is 56, so a range check from
    /// 49 to 57 would accept an unnamed value.
    /// </summary>
    public enum ApplyOperateIDType : byte
    {
        OpenInvestor = 49,
        ModifyIDCard = 50,
        ModifyNoIDCard = 51,
        ApplyTradingCode = 52,
        CancelTradingCode = 53,
        CancelInvestor = 54,
        FreezeAccount = 56,
        ActiveFreezeAccount = 57,
    }
    public enum ApplyStatusIDType : byte
    {
        NoComplete = 49,
        Submited = 50,
        Checked = 51,
        Refused = 52,
        Deleted = 53,
    }
    /// <summary>
    /// This is a single-member enum; every byte other than 52 converts to an unnamed value.
    /// </summary>
    public enum ApplyTypeType : byte
    {
        NotStrikeNum = 52,
    }
    /// <summary>
    /// The values skip 51 between Organ (50) and SpecialOrgan (52).
    /// </summary>
    public enum AssetmgrClientTypeType : byte
    {
        Person = 49,
        Organ = 50,
        SpecialOrgan = 52,
    }
    /// <summary>
    /// SpecialOrgan is 52 both here and in AssetmgrClientTypeType, so a numeric cast between the
    /// two types maps it across. Futures (51), however, becomes an undefined value in the client
    /// enum.
    /// </summary>
    public enum AssetmgrTypeType : byte
    {
        Futures = 51,
        SpecialOrgan = 52,
    }


    /// <summary>
    /// This is the managed signature for the authentication response. The two IntPtr arguments are
    /// unmanaged addresses that need converting before use;
    /// PInvokeUtility&lt;T&gt;.GetObjectFromIntPtr, for example, returns a default T when given a
    /// zero pointer. bIsLast is marshalled as a single byte (UnmanagedType.U1) instead of the
    /// default four-byte Win32 BOOL, so the argument is read at one-byte width.
    /// </summary>
    internal delegate void AuthenticateCallback(
        IntPtr pRspAuthenticate,
        IntPtr pRspInfo,
        int nRequestID,
        [MarshalAs(UnmanagedType.U1)] bool bIsLast);
    /// <summary>
    /// 客户端认证响应请求事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void AuthenticateEventHandler(object sender, AuthenticateEventArgs args);
    public enum AvailabilityFlagType : byte
    {
        Invalid = 48,
        Valid = 49,
        Repeal = 50,
    }
    public enum BackUpStatusType : byte
    {
        UnBak = 48,
        BakUp = 49,
        BakUped = 50,
        BakFail = 51,
    }
    public enum BalanceAlgorithmType : byte
    {
        Default = 49,
        IncludeOptValLost = 50,
    }
    /// <summary>
    /// Normal is 48, so an account status read from zeroed memory matches none of the three
    /// members.
    /// </summary>
    public enum BankAccStatusType : byte
    {
        Normal = 48,
        Freeze = 49,
        ReportLoss = 50,
    }
    public enum BankAccType : byte
    {
        BankBook = 49,
        SavingCard = 50,
        CreditCard = 51,
    }
    public enum BankAcountOriginType : byte
    {
        ByAccProperty = 48,
        ByFBTransfer = 49,
    }
    /// <summary>
    /// Other is 90, far above the contiguous block from 49 to 53, so a check of the form "value
    /// &lt;= BOC" excludes Other.
    /// </summary>
    public enum BankFlagType : byte
    {
        ICBC = 49,
        ABC = 50,
        BC = 51,
        CBC = 52,
        BOC = 53,
        Other = 90,
    }
    public enum BankRepealFlagType : byte
    {
        BankNotNeedRepeal = 48,
        BankWaitingRepeal = 49,
        BankBeenRepealed = 50,
    }
    /// <summary>
    /// Four contiguous values run from 48 (CurrentMoney) to 51 (FreezeMoney).
    /// </summary>
    public enum BanlanceType : byte
    {
        CurrentMoney = 48,
        UsableMoney = 49,
        FetchableMoney = 50,
        FreezeMoney = 51,
    }
    public enum BasisPriceType : byte
    {
        LastSettlement = 49,
        LaseClose = 50,
    }

    /// <summary>
    /// This has the same parameter shape and one-byte bIsLast marshalling as AuthenticateCallback.
    /// Here the first pointer refers to unmanaged batch order action data rather than
    /// authentication data.
    /// </summary>
    internal delegate void BatchOrderActionCallback(
        IntPtr pInputBatchOrderAction,
        IntPtr pRspInfo,
        int nRequestID,
        [MarshalAs(UnmanagedType.U1)] bool bIsLast);

    public enum BatchStatusType : byte
    {
        NoUpload = 49,
        Uploaded = 50,
        Failed = 51,
    }
    public enum BillGenStatusType : byte
    {
        None = 48,
        NoGenerated = 49,
        Generated = 50,
    }
    public enum BillHedgeFlagType : byte
    {
        Speculation = 49,
        Arbitrage = 50,
        Hedge = 51,
    }
    public enum BrokerDataSyncStatusType : byte
    {
        Synchronized = 49,
        Synchronizing = 50,
    }
    /// <summary>
    /// The values are not monotonic in declaration order. The members from RiskTargetSetup to
    /// TbCommand (65 to 72) are declared after those from log to DataExport (97 to 122), so
    /// Enum.GetValues, which sorts by value, lists RiskTargetSetup first. The lowercase member log
    /// is part of the name set, so Enum.Parse with case-sensitive matching needs exactly "log".
    /// </summary>
    public enum BrokerFunctionCodeType : byte
    {
        ForceUserLogout = 49,
        UserPasswordUpdate = 50,
        SyncBrokerData = 51,
        BachSyncBrokerData = 52,
        OrderInsert = 53,
        OrderAction = 54,
        AllQuery = 55,
        log = 97,
        BaseQry = 98,
        TradeQry = 99,
        Trade = 100,
        Virement = 101,
        Risk = 102,
        Session = 103,
        RiskNoticeCtl = 104,
        RiskNotice = 105,
        BrokerDeposit = 106,
        QueryFund = 107,
        QueryOrder = 108,
        QueryTrade = 109,
        QueryPosition = 110,
        QueryMarketData = 111,
        QueryUserEvent = 112,
        QueryRiskNotify = 113,
        QueryFundChange = 114,
        QueryInvestor = 115,
        QueryTradingCode = 116,
        ForceClose = 117,
        PressTest = 118,
        RemainCalc = 119,
        NetPositionInd = 120,
        RiskPredict = 121,
        DataExport = 122,
        RiskTargetSetup = 65,
        MarketDataWarn = 66,
        QryBizNotice = 67,
        CfgBizNotice = 68,
        SyncOTP = 69,
        SendBizNotice = 70,
        CfgRiskLevelStd = 71,
        TbCommand = 72,
    }
    public enum BrokerRepealFlagType : byte
    {
        BrokerNotNeedRepeal = 48,
        BrokerWaitingRepeal = 49,
        BrokerBeenRepealed = 50,
    }
    public enum BrokerType : byte
    {
        Trade = 48,
        TradeSettle = 49,
    }
    public enum BrokerUserType : byte
    {
        Investor = 49,
        BrokerUser = 50,
    }
    public enum BusinessClassType : byte
    {
        Profit = 48,
        Loss = 49,
        Other = 90,
    }
    public enum BusinessType : byte
    {
        Request = 49,
        Response = 50,
        Notice = 51,
    }
    /// <summary>
    /// Investor (50) is declared before Group (49), so sorting by value or Enum.GetValues puts
    /// Group first.
    /// </summary>
    public enum ByGroupType : byte
    {
        Investor = 50,
        Group = 49,
    }
    public enum ByInvestorRangeType : byte
    {
        Property = 49,
        All = 50,
    }
    public enum CCBFeeModeType : byte
    {
        ByAmount = 49,
        ByMonth = 50,
    }
    /// <summary>
    /// The declaration order 84, 80, 70, 83 is not sorted, so Enum.GetValues returns F (70), P
    /// (80), S (83), T (84).
    /// </summary>
    public enum CFFEXUploadFileNameType : byte
    {
        T = 84,
        P = 80,
        F = 70,
        S = 83,
    }
    /// <summary>
    /// Enum.GetValues returns these sorted by value: AUTO (65), MANUAL (77), REQUEST (82), not in
    /// declaration order.
    /// </summary>
    public enum CFMMCKeyKindType : byte
    {
        REQUEST = 82,
        AUTO = 65,
        MANUAL = 77,
    }
    public enum CSRCDataQueyType : byte
    {
        Current = 48,
        History = 49,
    }
    public enum CSRCFundIOTypeType : byte
    {
        FundIO = 48,
        SwapCurrency = 49,
    }
    /// <summary>
    /// 买卖
    /// </summary>
    public enum CTPDirectionType : byte
    {
        /// <summary>
        /// 买，多
        /// </summary>
        Buy = 48,
        /// <summary>
        /// 卖，空
        /// </summary>
        Sell = 49,
    }

    /// <summary>
    /// Sequential layout keeps the fields in declaration order, and each delegate field marshals as
    /// one function pointer. Inserting, removing or reordering a field therefore shifts every later
    /// slot. The delegates assigned here must stay referenced for as long as unmanaged code may
    /// call them, because the marshalled function pointers do not keep them alive.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CTPMarketDataSpiCallbackStruct
    {
        /// <summary>
        /// The first three slots (connect, disconnect, heartbeat) have the same positions as in
        /// CTPTraderSpiCallbackStruct. Login comes fourth here but fifth there, because that struct
        /// inserts AuthenticateCallback first.
        /// </summary>
        internal FrontConnectedCallback FrontConnectedCallback;
        internal FrontDisconnectedCallback FrontDisconnectedCallback;
        internal HeartBeatWarningCallback HeartBeatWarningCallback;
        internal UserLoginCallback UserLoginCallback;
        internal UserLogoutCallback UserLogoutCallback;
        /// <summary>
        /// Error is the sixth slot here, whereas in the trader struct it follows all the query
        /// callbacks, so the two structs cannot share one ordering.
        /// </summary>
        internal ErrorCallback ErrorCallback;
        internal SubMarketDataCallback SubMarketDataCallback;
        internal UnSubMarketDataCallback UnSubMarketDataCallback;
        /// <summary>
        /// The for-quote subscribe and unsubscribe pair comes after the market data pair. The two
        /// data callbacks that follow keep the same relative order: depth market data first, then
        /// for-quote.
        /// </summary>
        internal SubForQuoteRspCallback SubForQuoteRspCallback;
        internal UnSubForQuoteRspCallback UnSubForQuoteRspCallback;
        internal DepthMarketDataCallback DepthMarketDataCallback;
        internal ForQuoteRspCallback ForQuoteRspCallback;
    }
    /// <summary>
    /// Normal is 48 and Swap is 53, a contiguous run of six values with no zero member.
    /// </summary>
    public enum CTPOrderType : byte
    {
        Normal = 48,
        DeriveFromQuote = 49,
        DeriveFromCombination = 50,
        Combination = 51,
        ConditionalOrder = 52,
        Swap = 53,
    }

    /// <summary>
    /// Layout rules are the same as for the market data struct: each field is one function pointer
    /// slot, in declaration order. A null field marshals as a null pointer in its slot, so an
    /// unused callback still keeps its position. Callback kinds are not grouped strictly: query
    /// responses appear both before ErrorCallback and again after the notification callbacks
    /// further down.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CTPTraderSpiCallbackStruct
    {
        internal FrontConnectedCallback FrontConnectedCallback;
        internal FrontDisconnectedCallback FrontDisconnectedCallback;
        internal HeartBeatWarningCallback HeartBeatWarningCallback;
        /// <summary>
        /// Authenticate sits between heartbeat and login; moving it would shift the login slot and
        /// every slot after it.
        /// </summary>
        internal AuthenticateCallback AuthenticateCallback;
        internal UserLoginCallback UserLoginCallback;
        internal UserLogoutCallback UserLogoutCallback;
        internal UserPasswordUpdateCallback UserPasswordUpdateCallback;
        internal TradingAccountPasswordUpdateCallback TradingAccountPasswordUpdateCallback;
        /// <summary>
        /// OrderInsert is followed by the parked-order pair, and only then by OrderAction, so a new
        /// field cannot be added by assuming that insert and action slots are adjacent.
        /// </summary>
        internal OrderInsertCallback OrderInsertCallback;
        internal ParkedOrderInsertCallback ParkedOrderInsertCallback;
        internal ParkedOrderActionCallback ParkedOrderActionCallback;
        internal OrderActionCallback OrderActionCallback;
        internal QueryMaxOrderVolumeCallback QueryMaxOrderVolumeCallback;
        internal SettlementInfoConfirmCallback SettlementInfoConfirmCallback;
        internal TransferBankToFutureCallback TransferBankToFutureCallback;
        internal TransferFutureToBankCallback TransferFutureToBankCallback;
        internal TransferQryBankCallback TransferQryBankCallback;
        internal TransferQryDetailCallback TransferQryDetailCallback;
        internal RemoveParkedOrderCallback RemoveParkedOrderCallback;
        internal RemoveParkedOrderActionCallback RemoveParkedOrderActionCallback;
        internal ExecOrderInsertCallback ExecOrderInsertCallback;
        internal ExecOrderActionCallback ExecOrderActionCallback;
        internal ForQuoteInsertCallback ForQuoteInsertCallback;
        internal QuoteInsertCallback QuoteInsertCallback;
        internal QuoteActionCallback QuoteActionCallback;
        /// <summary>
        /// Batch order action uses BatchOrderActionCallback from above, whose one-byte bIsLast
        /// matches the other callbacks in this table.
        /// </summary>
        internal BatchOrderActionCallback BatchOrderActionCallback;
        internal CombActionInsertCallback CombActionInsertCallback;
        /// <summary>
        /// The query response block starts here and runs through QueryAccountregisterCallback
        /// before ErrorCallback.
        /// </summary>
        internal QueryOrderCallback QueryOrderCallback;
        internal QueryTradeCallback QueryTradeCallback;
        internal QueryInvestorPositionCallback QueryInvestorPositionCallback;
        /// <summary>
        /// 请求查询资金账户响应
        /// </summary>
        internal QueryTradingAccountCallback QueryTradingAccountCallback;
        /// <summary>
        /// The investor and trading-code queries follow the trading-account slot. Their positions
        /// depend on every field above, including the ones with doc comments.
        /// </summary>
        internal QueryInvestorCallback QueryInvestorCallback;
        internal QueryTradingCodeCallback QueryTradingCodeCallback;
        internal QueryInstrumentMarginRateCallback QueryInstrumentMarginRateCallback;
        internal QueryInstrumentCommissionRateCallback QueryInstrumentCommissionRateCallback;
        internal QueryExchangeCallback QueryExchangeCallback;
        internal QueryProductCallback QueryProductCallback;
        internal QueryInstrumentCallback QueryInstrumentCallback;
        internal QueryDepthMarketDataCallback QueryDepthMarketDataCallback;
        internal QuerySettlementInfoCallback QuerySettlementInfoCallback;
        internal QueryTransferBankCallback QueryTransferBankCallback;
        internal QueryInvestorPositionDetailCallback QueryInvestorPositionDetailCallback;
        internal QueryNoticeCallback QueryNoticeCallback;
        internal QuerySettlementInfoConfirmCallback QuerySettlementInfoConfirmCallback;
        internal QueryInvestorPositionCombineDetailCallback QueryInvestorPositionCombineDetailCallback;
        internal QueryCFMMCTradingAccountKeyCallback QueryCFMMCTradingAccountKeyCallback;
        internal QueryEWarrantOffsetCallback QueryEWarrantOffsetCallback;
        internal QueryInvestorProductGroupMarginCallback QueryInvestorProductGroupMarginCallback;
        internal QueryExchangeMarginRateCallback QueryExchangeMarginRateCallback;
        internal QueryExchangeMarginRateAdjustCallback QueryExchangeMarginRateAdjustCallback;
        internal QueryExchangeRateCallback QueryExchangeRateCallback;
        internal QuerySecAgentACIDMapCallback QuerySecAgentACIDMapCallback;
        internal QueryProductExchRateCallback QueryProductExchRateCallback;
        internal QueryProductGroupCallback QueryProductGroupCallback;
        internal QueryMMInstrumentCommissionRateCallback QueryMMInstrumentCommissionRateCallback;
        internal QueryMMOptionInstrCommRateCallback QueryMMOptionInstrCommRateCallback;
        internal QueryInstrumentOrderCommRateCallback QueryInstrumentOrderCommRateCallback;
        internal QueryOptionInstrTradeCostCallback QueryOptionInstrTradeCostCallback;
        internal QueryOptionInstrCommRateCallback QueryOptionInstrCommRateCallback;
        internal QueryExecOrderCallback QueryExecOrderCallback;
        internal QueryForQuoteCallback QueryForQuoteCallback;
        internal QueryQuoteCallback QueryQuoteCallback;
        internal QueryCombInstrumentGuardCallback QueryCombInstrumentGuardCallback;
        internal QueryCombActionCallback QueryCombActionCallback;
        internal QueryTransferSerialCallback QueryTransferSerialCallback;
        internal QueryAccountregisterCallback QueryAccountregisterCallback;
        /// <summary>
        /// Error is placed after the whole first query block, not near the connection callbacks as
        /// in the market data struct.
        /// </summary>
        internal ErrorCallback ErrorCallback;
        /// <summary>
        /// From here on, Return* and ErrorReturn* slots alternate in small groups rather than
        /// forming one block each, so a slot's position cannot be derived from its name prefix.
        /// </summary>
        internal ReturnOrderCallback ReturnOrderCallback;
        internal ReturnTradeCallback ReturnTradeCallback;
        internal ErrorReturnOrderInsertCallback ErrorReturnOrderInsertCallback;
        /// <summary>
        /// 错误报单操作请求响应
        /// </summary>
        internal ErrorReturnOrderActionCallback ErrorReturnOrderActionCallback;
        internal ReturnInstrumentStatusCallback ReturnInstrumentStatusCallback;
        internal ReturnBulletinCallback ReturnBulletinCallback;
        internal ReturnTradingNoticeCallback ReturnTradingNoticeCallback;
        internal ReturnErrorConditionalOrderCallback ReturnErrorConditionalOrderCallback;
        /// <summary>
        /// 执行宣告通知
        /// </summary>
        internal ReturnExecOrderCallback ReturnExecOrderCallback;
        /// <summary>
        /// 执行宣告录入错误响应
        /// </summary>
        internal ErrorReturnExecOrderInsertCallback ErrorReturnExecOrderInsertCallback;
        /// <summary>
        /// 执行宣告操作错误响应
        /// </summary>
        internal ErrorReturnExecOrderActionCallback ErrorReturnExecOrderActionCallback;
        internal ErrorReturnForQuoteInsertCallback ErrorReturnForQuoteInsertCallback;
        /// <summary>
        /// 报价通知
        /// </summary>
        internal ReturnQuoteCallback ReturnQuoteCallback;
        /// <summary>
        /// 报价录入错误响应
        /// </summary>
        internal ErrorReturnQuoteInsertCallback ErrorReturnQuoteInsertCallback;
        /// <summary>
        /// 报价操作错误响应
        /// </summary>
        internal ErrorReturnQuoteActionCallback ErrorReturnQuoteActionCallback;
        /// <summary>
        /// The for-quote response notification follows the quote error callbacks and precedes the
        /// CFMMC token notification.
        /// </summary>
        internal ReturnForQuoteRspCallback ReturnForQuoteRspCallback;
        /// <summary>
        /// 保证金监控中心用户令牌
        /// </summary>
        internal ReturnCFMMCTradingAccountTokenCallback ReturnCFMMCTradingAccountTokenCallback;
        /// <summary>
        /// The batch order action error callback comes after the token notification, away from
        /// BatchOrderActionCallback earlier in the table.
        /// </summary>
        internal ErrorReturnBatchOrderActionCallback ErrorReturnBatchOrderActionCallback;
        /// <summary>
        /// Comb action notification is the last undocumented slot. It is followed by its error
        /// callback, then by a second run of query responses and the bank-transfer notifications.
        /// </summary>
        internal ReturnCombActionCallback ReturnCombActionCallback;
        /// <summary>
        /// 组合操作请求错误响应
        /// </summary>
        internal ErrorReturnCombActionInsertCallback ErrorReturnCombActionInsertCallback;
        /// <summary>
        /// 请求查询签约银行响应
        /// </summary>
        internal QueryContractBankCallback QueryContractBankCallback;
        /// <summary>
        /// 请求查询预埋单响应
        /// </summary>
        internal QueryParkedOrderCallback QueryParkedOrderCallback;
        /// <summary>
        /// 请求查询预埋撤单响应
        /// </summary>
        internal QueryParkedOrderActionCallback QueryParkedOrderActionCallback;
        /// <summary>
        /// 请求查询交易通知响应
        /// </summary>
        internal QueryTradingNoticeCallback QueryTradingNoticeCallback;
        /// <summary>
        /// 请求查询经纪公司交易参数响应
        /// </summary>
        internal QueryBrokerTradingParamsCallback QueryBrokerTradingParamsCallback;
        /// <summary>
        /// 请求查询经纪公司交易算法响应
        /// </summary>
        internal QueryBrokerTradingAlgosCallback QueryBrokerTradingAlgosCallback;
        /// <summary>
        /// 请求查询监控中心用户令牌
        /// </summary>
        internal QueryCFMMCTradingAccountTokenCallback QueryCFMMCTradingAccountTokenCallback;
        /// <summary>
        /// 银行发起银行资金转期货通知
        /// </summary>
        internal ReturnFromBankToFutureByBankCallback ReturnFromBankToFutureByBankCallback;
        /// <summary>
        /// 银行发起期货资金转银行通知
        /// </summary>
        internal ReturnFromFutureToBankByBankCallback ReturnFromFutureToBankByBankCallback;
        /// <summary>
        /// 银行发起冲正银行转期货通知
        /// </summary>
        internal ReturnRepealFromBankToFutureByBankCallback ReturnRepealFromBankToFutureByBankCallback;
        /// <summary>
        /// 银行发起冲正期货转银行通知
        /// </summary>
        internal ReturnRepealFromFutureToBankByBankCallback ReturnRepealFromFutureToBankByBankCallback;
        /// <summary>
        /// 期货发起银行资金转期货通知
        /// </summary>
        internal ReturnFromBankToFutureByFutureCallback ReturnFromBankToFutureByFutureCallback;
        /// <summary>
        /// 期货发起期货资金转银行通知
        /// </summary>
        internal ReturnFromFutureToBankByFutureCallback ReturnFromFutureToBankByFutureCallback;
        /// <summary>
        /// 期货发起冲正银行转期货请求，银行处理完毕后报盘回报
        /// </summary>
        internal ReturnRepealFromBankToFutureByFutureManualCallback ReturnRepealFromBankToFutureByFutureManualCallback;
        /// <summary>
        /// 期货发起冲正期货转银行请求，银行处理完毕后报盘回报
        /// </summary>
        internal ReturnRepealFromFutureToBankByFutureManualCallback ReturnRepealFromFutureToBankByFutureManualCallback;
        /// <summary>
        /// 期货发起查询银行余额通知
        /// </summary>
        internal ReturnQueryBankBalanceByFutureCallback ReturnQueryBankBalanceByFutureCallback;
        /// <summary>
        /// 期货发起银行资金转期货错误回报
        /// </summary>
        internal ErrorReturnBankToFutureByFutureCallback ErrorReturnBankToFutureByFutureCallback;
        /// <summary>
        /// 期货发起期货资金转银行错误回报
        /// </summary>
        internal ErrorReturnFutureToBankByFutureCallback ErrorReturnFutureToBankByFutureCallback;
        /// <summary>
        /// 期货发起冲正银行转期货错误回报
        /// </summary>
        internal ErrorReturnRepealBankToFutureByFutureManualCallback ErrorReturnRepealBankToFutureByFutureManualCallback;
        /// <summary>
        /// 期货发起冲正期货转银行错误回报
        /// </summary>
        internal ErrorReturnRepealFutureToBankByFutureManualCallback ErrorReturnRepealFutureToBankByFutureManualCallback;
        /// <summary>
        /// 期货发起查询银行余额错误回报
        /// </summary>
        internal ErrorReturnQueryBankBalanceByFutureCallback ErrorReturnQueryBankBalanceByFutureCallback;
        /// <summary>
        /// 期货发起冲正银行转期货请求，期货开户人取消后报盘回报
        /// </summary>
        internal ReturnRepealFromBankToFutureByFutureCallback ReturnRepealFromBankToFutureByFutureCallback;
        /// <summary>
        /// 期货发起冲正期货转银行请求，期货开户人取消后报盘回报
        /// </summary>
        internal ReturnRepealFromFutureToBankByFutureCallback ReturnRepealFromFutureToBankByFutureCallback;
        /// <summary>
        /// 期货系统发起银行资金转期货的通知
        /// </summary>
        internal FromBankToFutureByFutureCallback FromBankToFutureByFutureCallback;
        /// <summary>
        /// 期货系统发起期货资金转银行的通知
        /// </summary>
        internal FromFutureToBankByFutureCallback FromFutureToBankByFutureCallback;
        /// <summary>
        /// 期货系统发起银行账户信息查询的通知
        /// </summary>
        internal QueryBankAccountMoneyByFutureCallback QueryBankAccountMoneyByFutureCallback;
        /// <summary>
        /// 银行发起银期账户签约
        /// </summary>
        internal ReturnOpenAccountByBankCallback ReturnOpenAccountByBankCallback;
        /// <summary>
        /// 银行发起银期账户解约
        /// </summary>
        internal ReturnCancelAccountByBankCallback ReturnCancelAccountByBankCallback;
        /// <summary>
        /// 银行发起变更银行账号通知
        /// </summary>
        internal ReturnChangeAccountByBankCallback ReturnChangeAccountByBankCallback;
    }
    /// <summary>
    /// Unkown is 48, so a zeroed byte is still not Unkown; only an explicit 48 maps to it.
    /// </summary>
    public enum CTPType : byte
    {
        Unkown = 48,
        MainCenter = 49,
        BackUp = 50,
    }
}
