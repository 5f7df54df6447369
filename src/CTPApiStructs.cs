/*
 * Declares the managed mirrors of native request and response records, which the interop marshaler
 * copies field by field across the native boundary. Every struct uses sequential layout with the
 * Ansi character set, so field order, field types and each SizeConst together fix the native
 * offsets; changing any one of them shifts every later field. Fixed-length text travels either as
 * ByValTStr strings, which the marshaler converts and null-terminates, or as ByValArray byte
 * buffers that are copied unconverted. The records reuse the same widths for shared keys such as
 * BrokerID, InvestorID, InstrumentID and ExchangeID, and a group of types at the end declares no
 * fields at all.
 */
using System.Runtime.InteropServices;

namespace GalraZo.CTPInterop
{
    /// <summary>
    /// 响应信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcRspInfoField
    {
        /// <summary>
        /// The int comes first, so the message buffer starts four bytes into the native record.
        /// </summary>
        public int ErrorID;
        /// <summary>
        /// Raw bytes, not a string: all 81 bytes are copied without character conversion. Whoever
        /// reads the message must find the terminating zero and decode the bytes itself.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
        public byte[] ErrorMsg;
    }

    /// <summary>
    /// 客户端认证请求
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcReqAuthenticateField
    {
        /// <summary>
        /// For ByValTStr, SizeConst includes the terminator. BrokerID therefore holds at most 10
        /// characters, and longer text is cut when marshaled to native.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        /// <summary>
        /// 16 slots allow a UserID of up to 15 characters, three more than the 13-slot InvestorID
        /// used elsewhere.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string UserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string UserProductInfo;
        /// <summary>
        /// AuthCode exists only in this request; 17 slots hold 16 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string AuthCode;
        /// <summary>
        /// AppID allows up to 32 characters. The response below carries the same 33-slot width.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string AppID;
    }

    /// <summary>
    /// 客户端认证响应
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcRspAuthenticateField
    {
        /// <summary>
        /// Same fields as the request except AuthCode, so here AppID sits directly after
        /// UserProductInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string UserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string UserProductInfo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string AppID;
    }

    /// <summary>
    /// 用户登录请求
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcReqUserLoginField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string UserID;
        /// <summary>
        /// Password allows up to 40 characters, the same width as OldPassword and NewPassword in
        /// the password-update record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string Password;
    }

    /// <summary>
    /// 用户登录应答
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcRspUserLoginField
    {
        /// <summary>
        /// This response starts with TradingDay, unlike the request records that start with
        /// BrokerID. Keep the order as declared.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string UserID;
        /// <summary>
        /// FrontID and SessionID are plain ints between strings. The same names and type reappear
        /// in CThostFtdcOrderField and both order-action records.
        /// </summary>
        public int FrontID;
        public int SessionID;
        /// <summary>
        /// MaxOrderRef is text, not a number. It has the same 13-slot width as every OrderRef
        /// field, so a reference of up to 12 characters fits all of them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string MaxOrderRef;
    }

    /// <summary>
    /// 用户口令变更
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcUserPasswordUpdateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string UserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string OldPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string NewPassword;
    }

    /// <summary>
    /// 查询资金账户
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryTradingAccountField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        /// <summary>
        /// Every InvestorID in these records is 13 slots, which is 12 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
    }

    /// <summary>
    /// 资金账户
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradingAccountField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        /// <summary>
        /// AccountID uses the same 13-slot width as InvestorID.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string AccountID;
        /// <summary>
        /// BrokerID (11 bytes) plus AccountID (13 bytes) ends at offset 24. That is already a
        /// multiple of eight, so PreBalance starts there with no padding under the default packing.
        /// </summary>
        public double PreBalance;
        public double FrozenMargin;
        public double CurrMargin;
        public double Commission;
        public double CloseProfit;
        public double PositionProfit;
        public double Balance;
        public double Available;
        /// <summary>
        /// Here TradingDay comes last, after the doubles, whereas the login response puts it first.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
    }

    /// <summary>
    /// 投资者结算结果确认信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcSettlementInfoConfirmField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        /// <summary>
        /// Same two key fields as the trading-account query, but a separate type, so each can
        /// change without touching the other.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
    }

    /// <summary>
    /// 查询投资者结算结果
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQrySettlementInfoField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        /// <summary>
        /// Adds an 8-character TradingDay to the two-field investor key.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
    }

    /// <summary>
    /// 投资者结算结果
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcSettlementInfoField
    {
        /// <summary>
        /// This record starts with TradingDay before BrokerID, like the login response.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        /// <summary>
        /// The three strings before SequenceNo take 33 bytes (9 + 11 + 13). Under default packing
        /// the int is aligned to 36, after three padding bytes.
        /// </summary>
        public int SequenceNo;
        /// <summary>
        /// A 501-byte raw buffer with no conversion. As with ErrorMsg, the reader must decode the
        /// text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 501)]
        public byte[] Content;
    }

    /// <summary>
    /// 查询投资者
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInvestorField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
    }

    /// <summary>
    /// 投资者
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInvestorField
    {
        /// <summary>
        /// InvestorID comes before BrokerID here, the reverse of the query record above. The order
        /// must follow the native layout, not the sibling types.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        /// <summary>
        /// At 81 slots this is one of the widest strings. Under the Ansi charset, text is converted
        /// through the system ANSI code page.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
        public string InvestorName;
        /// <summary>
        /// A bool field marshals by default as a four-byte Win32 BOOL, not a single byte, and so
        /// adds four bytes to this record.
        /// </summary>
        public bool IsActive;
    }

    /// <summary>
    /// 查询交易编码
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryTradingCodeField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
    }

    /// <summary>
    /// 交易编码
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradingCodeField
    {
        /// <summary>
        /// Again InvestorID precedes BrokerID, matching CThostFtdcInvestorField rather than the
        /// query record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ClientID;
        /// <summary>
        /// Also a four-byte BOOL by default.
        /// </summary>
        public bool IsActive;
    }

    /// <summary>
    /// 查询交易所
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryExchangeField
    {
        /// <summary>
        /// Every ExchangeID in these records is 9 slots, which is 8 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
    }

    /// <summary>
    /// 交易所
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcExchangeField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        /// <summary>
        /// ExchangeName allows 60 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public string ExchangeName;
    }

    /// <summary>
    /// 查询合约
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInstrumentField
    {
        /// <summary>
        /// Every InstrumentID here, and CombInstrumentID, is 31 slots, which is 30 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
    }

    /// <summary>
    /// 合约
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInstrumentField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        /// <summary>
        /// InstrumentName is narrower than ProductID: 21 slots against 31.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string InstrumentName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string ProductID;
        /// <summary>
        /// An enum field marshals as its enum's underlying integer type, so the width of
        /// ProductClassType is part of this layout.
        /// </summary>
        public ProductClassType ProductClass;
        public int VolumeMultiple;
        public double PriceTick;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExpireDate;
        /// <summary>
        /// Another four-byte BOOL, placed between the string ExpireDate and the two margin-ratio
        /// doubles.
        /// </summary>
        public bool IsTrading;
        public double LongMarginRatio;
        public double ShortMarginRatio;
    }

    /// <summary>
    /// 查询合约保证金率
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInstrumentMarginRateField
    {
        /// <summary>
        /// This query starts with InstrumentID, while the commission-rate query puts it last. Each
        /// struct follows its own native order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        public HedgeFlagType HedgeFlag;
    }

    /// <summary>
    /// 合约保证金率
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInstrumentMarginRateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        public HedgeFlagType HedgeFlag;
        /// <summary>
        /// Each side carries two margin values, by money and by volume, as separate doubles.
        /// Nothing here combines them.
        /// </summary>
        public double LongMarginRatioByMoney;
        public double LongMarginRatioByVolume;
        public double ShortMarginRatioByMoney;
        public double ShortMarginRatioByVolume;
    }

    /// <summary>
    /// 查询手续费率
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInstrumentCommissionRateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        /// <summary>
        /// InstrumentID comes after the investor key here, unlike the margin-rate query.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
    }

    /// <summary>
    /// 合约手续费率
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInstrumentCommissionRateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        /// <summary>
        /// Six doubles in fixed order: open, close and close-today, each by money and then by
        /// volume.
        /// </summary>
        public double OpenRatioByMoney;
        public double OpenRatioByVolume;
        public double CloseRatioByMoney;
        public double CloseRatioByVolume;
        public double CloseTodayRatioByMoney;
        public double CloseTodayRatioByVolume;
    }

    /// <summary>
    /// 查询行情
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryDepthMarketDataField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
    }

    /// <summary>
    /// 深度行情
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcDepthMarketDataField
    {
        /// <summary>
        /// TradingDay comes first, then the instrument and exchange keys.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        public double LastPrice;
        /// <summary>
        /// Volume is an int, while Turnover and OpenInterest are doubles.
        /// </summary>
        public int Volume;
        public double Turnover;
        public double OpenInterest;
        /// <summary>
        /// Time is split in two: UpdateTime holds up to 8 characters, and UpdateMillisec holds the
        /// milliseconds as a separate int.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string UpdateTime;
        public int UpdateMillisec;
        /// <summary>
        /// Only one bid level and one ask level are carried. The example passes AskPrice1 of the
        /// first tick as the price of its order.
        /// </summary>
        public double BidPrice1;
        public int BidVolume1;
        public double AskPrice1;
        public int AskVolume1;
    }

    /// <summary>
    /// 订阅行情的合约
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcSubMarketDataField
    {
        /// <summary>
        /// A single 31-slot InstrumentID, the same width as everywhere else.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
    }

    /// <summary>
    /// 输入报单
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputOrderField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string OrderRef;
        /// <summary>
        /// UserID follows OrderRef and is 16 slots, wider than the 13-slot InvestorID two fields
        /// above.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string UserID;
        /// <summary>
        /// OrderPriceType, Direction and the condition and reason fields are enums, so each one's
        /// underlying type sets its width. Direction uses CTPDirectionType, as the order and trade
        /// records do.
        /// </summary>
        public OrderPriceType OrderPriceType;
        public CTPDirectionType Direction;
        /// <summary>
        /// CombOffsetFlag and CombHedgeFlag are five raw bytes each rather than enums, unlike the
        /// single OffsetFlag and HedgeFlag enums in CThostFtdcTradeField. Each byte is one
        /// character slot and is copied unconverted.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] CombOffsetFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] CombHedgeFlag;
        public double LimitPrice;
        public int VolumeTotalOriginal;
        public TimeConditionType TimeCondition;
        public VolumeConditionType VolumeCondition;
        /// <summary>
        /// MinVolume is a separate int from VolumeTotalOriginal, and VolumeCondition sits between
        /// them.
        /// </summary>
        public int MinVolume;
        public ContingentConditionType ContingentCondition;
        public ForceCloseReasonType ForceCloseReason;
        /// <summary>
        /// IsAutoSuspend and UserForceClose each marshal as four-byte BOOLs.
        /// </summary>
        public bool IsAutoSuspend;
        public bool UserForceClose;
        /// <summary>
        /// ExchangeID closes this record, after the flags.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
    }

    /// <summary>
    /// 输入报单操作
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputOrderActionField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string OrderRef;
        /// <summary>
        /// This record has room for two ways of naming an order: OrderRef with FrontID and
        /// SessionID, or ExchangeID with OrderSysID.
        /// </summary>
        public int FrontID;
        public int SessionID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string OrderSysID;
        /// <summary>
        /// ActionFlagType is an enum, so its underlying type sets its width.
        /// </summary>
        public ActionFlagType ActionFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
    }

    /// <summary>
    /// 报单操作
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcOrderActionField
    {
        /// <summary>
        /// Same fields in the same order as CThostFtdcInputOrderActionField, but a distinct type. A
        /// layout change to one is not carried over to the other.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string OrderRef;
        public int FrontID;
        public int SessionID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string OrderSysID;
        public ActionFlagType ActionFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
    }

    /// <summary>
    /// 报单
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcOrderField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string OrderRef;
        public CTPDirectionType Direction;
        /// <summary>
        /// Five raw bytes, as in the input order record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] CombOffsetFlag;
        public double LimitPrice;
        public int VolumeTotalOriginal;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string OrderSysID;
        /// <summary>
        /// OrderStatus is the enum the example compares against AllTraded and Canceled to decide
        /// that an order is finished.
        /// </summary>
        public OrderStatusType OrderStatus;
        /// <summary>
        /// VolumeTraded and VolumeTotal are separate ints after OrderStatus.
        /// </summary>
        public int VolumeTraded;
        public int VolumeTotal;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string InsertDate;
        /// <summary>
        /// InsertDate and InsertTime each hold 8 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string InsertTime;
        /// <summary>
        /// FrontID and SessionID close the record, with the same names and int type as in the login
        /// response.
        /// </summary>
        public int FrontID;
        public int SessionID;
    }

    /// <summary>
    /// 查询报单
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryOrderField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        /// <summary>
        /// The order and trade queries carry only the two-field investor key, with no instrument
        /// filter.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
    }

    /// <summary>
    /// 查询成交
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryTradeField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
    }

    /// <summary>
    /// 查询投资者持仓明细
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInvestorPositionDetailField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
    }

    /// <summary>
    /// 查询组合持仓明细
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInvestorPositionCombineDetailField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
    }

    /// <summary>
    /// 成交
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradeField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string OrderRef;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        /// <summary>
        /// TradeID is 21 slots, the same width as OrderSysID: 20 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string TradeID;
        public CTPDirectionType Direction;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string OrderSysID;
        /// <summary>
        /// Single enums here, whereas the input order record carries five-byte flag arrays.
        /// </summary>
        public OffsetFlagType OffsetFlag;
        public HedgeFlagType HedgeFlag;
        public double Price;
        public int Volume;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradeDate;
        /// <summary>
        /// TradeDate and TradeTime each allow 8 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradeTime;
    }

    /// <summary>
    /// 查询投资者持仓
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInvestorPositionField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        /// <summary>
        /// InstrumentID is the only field beyond the investor key. The example passes its one
        /// subscribed instrument here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
    }

    /// <summary>
    /// 投资者持仓
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInvestorPositionField
    {
        /// <summary>
        /// The position record starts with InstrumentID, then the investor key.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        /// <summary>
        /// PosiDirectionType is a different enum from the CTPDirectionType used in order and trade
        /// records.
        /// </summary>
        public PosiDirectionType PosiDirection;
        public int Position;
        public int OpenVolume;
        public int CloseVolume;
        /// <summary>
        /// The int counts above are followed by five doubles of money values.
        /// </summary>
        public double UseMargin;
        public double Commission;
        public double CloseProfit;
        public double PositionProfit;
        public double OpenCost;
        /// <summary>
        /// TodayPosition is the final int, after the doubles.
        /// </summary>
        public int TodayPosition;
    }

    /// <summary>
    /// 投资者持仓明细
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInvestorPositionDetailField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        /// <summary>
        /// Direction here uses CTPDirectionType, as in trades, not PosiDirectionType.
        /// </summary>
        public CTPDirectionType Direction;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string OpenDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string TradeID;
        public int Volume;
        public double OpenPrice;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        /// <summary>
        /// Margin is a double between ExchangeID and the int CloseVolume.
        /// </summary>
        public double Margin;
        public int CloseVolume;
    }

    /// <summary>
    /// 投资者组合持仓明细
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInvestorPositionCombineDetailField
    {
        /// <summary>
        /// This record starts with OpenDate and ExchangeID before the investor key.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string OpenDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string ComTradeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string TradeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        public CTPDirectionType Direction;
        /// <summary>
        /// TotalAmt and LegID are ints between Direction and CombInstrumentID.
        /// </summary>
        public int TotalAmt;
        public int LegID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string CombInstrumentID;
    }

    /// <summary>
    /// 合约状态
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInstrumentStatusField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        /// <summary>
        /// InstrumentStatusType is an enum whose underlying type sets its width. EnterTime follows
        /// it as an 8-character string.
        /// </summary>
        public InstrumentStatusType InstrumentStatus;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string EnterTime;
    }

    /// <summary>
    /// Declares no fields. Marshal.SizeOf reports one byte for an empty struct, and no values are
    /// carried through it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcFensUserInfoField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputBatchOrderActionField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputCombActionField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputExecOrderActionField { }

    /// <summary>
    /// No fields, unlike CThostFtdcInputOrderField with its full order layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputExecOrderField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputForQuoteField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputQuoteActionField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInputQuoteField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcParkedOrderActionField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcParkedOrderField { }

    /// <summary>
    /// No fields either; only the one-byte size of an empty struct is marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryAccountregisterField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryBrokerTradingAlgosField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryBrokerTradingParamsField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryCFMMCTradingAccountKeyField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryCombActionField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryCombInstrumentGuardField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryContractBankField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryEWarrantOffsetField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryExchangeMarginRateAdjustField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryExchangeMarginRateField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryExchangeRateField { }

    /// <summary>
    /// Declares no fields, unlike CThostFtdcQryOrderField, which has BrokerID and InvestorID.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryExecOrderField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryForQuoteField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInstrumentOrderCommRateField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryInvestorProductGroupMarginField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryMMInstrumentCommissionRateField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryMMOptionInstrCommRateField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryNoticeField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryOptionInstrCommRateField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryOptionInstrTradeCostField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryParkedOrderActionField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryParkedOrderField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryProductExchRateField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryProductField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryProductGroupField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryQuoteField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQrySecAgentACIDMapField { }

    /// <summary>
    /// Unlike CThostFtdcSettlementInfoConfirmField, which carries BrokerID and InvestorID, this
    /// type has no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQrySettlementInfoConfirmField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryTradingNoticeField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryTransferBankField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQryTransferSerialField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQueryCFMMCTradingAccountTokenField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcQueryMaxOrderVolumeField { }

    /// <summary>
    /// No fields, so it carries no order key of any kind.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcRemoveParkedOrderActionField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcRemoveParkedOrderField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcReqQueryAccountField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcReqTransferField { }

    /// <summary>
    /// Unlike CThostFtdcUserPasswordUpdateField, this type declares no password fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradingAccountPasswordUpdateField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradingNoticeField { }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradingNoticeInfoField { }

    /// <summary>
    /// No fields, unlike the login records above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcUserLogoutField { }

    /// <summary>
    /// The last type in the set, and it also declares no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcUserSystemInfoField { }
}
