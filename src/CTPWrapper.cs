/*
 * Declares the P/Invoke bindings through which managed code drives two native gateways exported by
 * CTPWrapper.dll: a trading side and a market-data side. Each side follows one pattern. A create
 * function returns an opaque IntPtr handle, and every later call (registering fronts and callback
 * objects, init, join, requests, release) takes that handle as its first argument. Callback
 * objects are built natively from a managed callback struct, come back as a second handle, and are
 * attached with the matching RegisterSpi call. Request calls pass a caller-chosen nRequestID and
 * return the native int unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace GalraZo.CTPInterop
{
    /// <summary>
    /// Holds only static extern declarations plus one instance method, and keeps no state of its
    /// own. Handles, request ids and results pass straight through with no checking or translation,
    /// so tracking live handles and their lifetimes is left entirely to the callers. String
    /// arguments and results use the DllImport default CharSet, which is ANSI, so text crosses the
    /// boundary as null-terminated single-byte strings.
    /// </summary>
    unsafe class CTPWrapper
    {

        //创建CTPTrader对象
        [DllImport("CTPWrapper.dll", EntryPoint = "CreateTraderApi", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern IntPtr CreateTraderApi(String pszFlowPath);

        /// <summary>
        /// Counterpart to CreateTraderApi. Because this class keeps no table of live handles, the
        /// caller must pass exactly the IntPtr that the create call returned and must stop using it
        /// afterwards on its own.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderRelease", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void TraderRelease(IntPtr hTrader);

        /// <summary>
        /// Returns void, so nothing about connection success or failure can be learned from this
        /// call's result.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderInit", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void TraderInit(IntPtr hTrader);

        /// <summary>
        /// The int comes straight from the native export and is not interpreted or mapped to an
        /// exception here.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderJoin", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderJoin(IntPtr hTrader);

        /// <summary>
        /// Returns the native library's own char pointer, which stays owned by it; read it with
        /// Marshal.PtrToStringAnsi and never free it.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderGetTradingDay", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern IntPtr TraderGetTradingDay(IntPtr hTrader);

        /// <summary>
        /// address is copied into a temporary ANSI buffer that exists only for the duration of the
        /// call. The managed string can be reused or discarded as soon as the call returns.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderRegisterFront", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void TraderRegisterFront(IntPtr hTrader, String address);

        /// <summary>
        /// hSpi is the kind of handle that CreateTraderSpiClass returns. Both arguments are plain
        /// IntPtr, so passing them in swapped order, or passing a market-data handle, compiles
        /// without complaint.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderRegisterSpi", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void TraderRegisterSpi(IntPtr hTrader, IntPtr hSpi);

        /// <summary>
        /// nResumeType is a bare int with no enum to limit it. The caller must supply a value the
        /// native side accepts; nothing is validated here.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderSubscribePrivateTopic", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void TraderSubscribePrivateTopic(IntPtr hTrader, int nResumeType);

        /// <summary>
        /// Same shape as the private-topic call: the trader handle plus an int resume mode, with no
        /// result returned.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderSubscribePublicTopic", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void TraderSubscribePublicTopic(IntPtr hTrader, int nResumeType);

        /// <summary>
        /// Like the other Req calls, this one carries nRequestID through untouched. Because nothing
        /// here records ids, keeping them unique across outstanding requests is up to the caller.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqAuthenticate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqAuthenticate(IntPtr hTrader,
                                    CThostFtdcReqAuthenticateField pReqAuthenticate, int nRequestID);

        /// <summary>
        /// This call and the submit variant below take no request id. Their int result is therefore
        /// the only direct outcome the caller sees from them.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqRegisterUserSystemInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqRegisterUserSystemInfo(IntPtr hTrader,
                                    CThostFtdcUserSystemInfoField pUserSystemInfo);

        /// <summary>
        /// Identical signature to TraderReqRegisterUserSystemInfo; only the export name tells the
        /// two operations apart.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqSubmitUserSystemInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqSubmitUserSystemInfo(IntPtr hTrader,
                                    CThostFtdcUserSystemInfoField pUserSystemInfo);

        /// <summary>
        /// Uses the same login field type as MarketDataReqUserLogin. One populated object can
        /// therefore be passed to both the trading and the market-data gateway.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqUserLogin", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqUserLogin(IntPtr hTrader,
                                   CThostFtdcReqUserLoginField pReqUserLoginField, int nRequestID);

        /// <summary>
        /// Shares CThostFtdcUserLogoutField with MarketDataReqUserLogout, mirroring the login
        /// pairing.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqUserLogout", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqUserLogout(IntPtr hTrader, CThostFtdcUserLogoutField pUserLogout, int nRequestID);

        /// <summary>
        /// One of two password updates. This one takes the user password field type, while the next
        /// one takes a distinct trading-account field type, so the two cannot be mixed up at
        /// compile time.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqUserPasswordUpdate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqUserPasswordUpdate(IntPtr hTrader,
                                              CThostFtdcUserPasswordUpdateField pUserPasswordUpdate, int nRequestID);

        /// <summary>
        /// Counterpart of TraderReqUserPasswordUpdate for the trading-account password. It follows
        /// the same handle and request-id convention.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqTradingAccountPasswordUpdate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqTradingAccountPasswordUpdate(IntPtr hTrader,
                                              CThostFtdcTradingAccountPasswordUpdateField pTradingAccountPasswordUpdate, int nRequestID);

        /// <summary>
        /// The parameter is named inputOrder rather than carrying the p prefix used elsewhere.
        /// P/Invoke binds arguments by position, so the name has no effect on the native call.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqOrderInsert", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqOrderInsert(IntPtr hTrader, CThostFtdcInputOrderField inputOrder, int nRequestID);

        /// <summary>
        /// Parked-order insertion uses its own field type, separate from CThostFtdcInputOrderField,
        /// so a normal order object cannot be passed here.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqParkedOrderInsert", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqParkedOrderInsert(IntPtr hTrader, CThostFtdcParkedOrderField pParkedOrder, int nRequestID);

        /// <summary>
        /// Acts on a parked order through CThostFtdcParkedOrderActionField. It is the parked
        /// counterpart of TraderReqOrderAction.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqParkedOrderAction", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqParkedOrderAction(IntPtr hTrader, CThostFtdcParkedOrderActionField pParkedOrderAction, int nRequestID);

        /// <summary>
        /// Counterpart of TraderReqOrderInsert for acting on an order already sent. It takes an
        /// action record instead of an order record.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqOrderAction", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqOrderAction(IntPtr hTrader, CThostFtdcInputOrderActionField pInputOrderAction, int nRequestID);

        /// <summary>
        /// Despite the Query prefix, this has the same shape as the Req calls: handle, field
        /// object, request id, int result.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQueryMaxOrderVolume", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQueryMaxOrderVolume(IntPtr hTrader, CThostFtdcQueryMaxOrderVolumeField pQueryMaxOrderVolume, int nRequestID);

        /// <summary>
        /// Submits a confirmation record. TraderReqQrySettlementInfoConfirm further down reads
        /// confirmations back with a different field type.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqSettlementInfoConfirm", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqSettlementInfoConfirm(IntPtr hTrader,
                                             CThostFtdcSettlementInfoConfirmField pSettlementInfoConfirm, int nRequestID);

        /// <summary>
        /// Removes a parked order. The field type is distinct from the parked-order insert record.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqRemoveParkedOrder", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqRemoveParkedOrder(IntPtr hTrader,
                                           CThostFtdcRemoveParkedOrderField pRemoveParkedOrder, int nRequestID);

        /// <summary>
        /// Removes a parked order action. It pairs with TraderReqParkedOrderAction as the remove
        /// call above pairs with the insert.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqRemoveParkedOrderAction", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqRemoveParkedOrderAction(IntPtr hTrader,
                                           CThostFtdcRemoveParkedOrderActionField pRemoveParkedOrderAction, int nRequestID);

        /// <summary>
        /// The query calls from here on share one shape: the trader handle, a filter record of a
        /// query-specific type, a request id, and the native int result returned unchanged.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryOrder", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryOrder(IntPtr hTrader,
                                           CThostFtdcQryOrderField pQryOrder, int nRequestID);

        /// <summary>
        /// Queries trades rather than orders. The filter type differs from the order query, so the
        /// two filters are not interchangeable.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryTrade", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryTrade(IntPtr hTrader,
                                           CThostFtdcQryTradeField pQryTrade, int nRequestID);

        /// <summary>
        /// Aggregate position query. TraderReqQryInvestorPositionDetail and the combine-detail call
        /// below ask for finer breakdowns with their own filter types.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInvestorPosition", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInvestorPosition(IntPtr hTrader,
                                   CThostFtdcQryInvestorPositionField pQryInvestorPosition, int nRequestID);

        /// <summary>
        /// The parameter is named qryTradingAccount without the p prefix. As with every declaration
        /// here, binding is by position, so the name does not matter.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryTradingAccount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryTradingAccount(IntPtr hTrader,
                                   CThostFtdcQryTradingAccountField qryTradingAccount, int nRequestID);

        /// <summary>
        /// Investor query, taking a CThostFtdcQryInvestorField filter.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInvestor", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInvestor(IntPtr hTrader,
                                   CThostFtdcQryInvestorField pQryInvestor, int nRequestID);

        /// <summary>
        /// Trading-code query, taking its own filter type like the other queries.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryTradingCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryTradingCode(IntPtr hTrader,
                                   CThostFtdcQryTradingCodeField pQryTradingCode, int nRequestID);

        /// <summary>
        /// Instrument-level margin rate query. The exchange-level rate and its adjustment have
        /// separate entry points further down.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInstrumentMarginRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInstrumentMarginRate(IntPtr hTrader,
                                   CThostFtdcQryInstrumentMarginRateField pQryInstrumentMarginRate, int nRequestID);

        /// <summary>
        /// Instrument commission rate query. The market-maker, option and per-order variants below
        /// each use their own export and filter type.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInstrumentCommissionRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInstrumentCommissionRate(IntPtr hTrader,
                                   CThostFtdcQryInstrumentCommissionRateField pQryInstrumentCommissionRate, int nRequestID);

        /// <summary>
        /// Exchange query, following the common query shape.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryExchange", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryExchange(IntPtr hTrader,
                                   CThostFtdcQryExchangeField pQryExchange, int nRequestID);

        /// <summary>
        /// Instrument query. TraderReqQryProduct and TraderReqQryProductGroup cover coarser
        /// groupings.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInstrument", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInstrument(IntPtr hTrader,
                                   CThostFtdcQryInstrumentField pQryInstrument, int nRequestID);

        /// <summary>
        /// Depth market data is fetched here through the trader handle as a one-off query. This is
        /// separate from the streaming subscription on the market-data handle.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryDepthMarketData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryDepthMarketData(IntPtr hTrader,
                                   CThostFtdcQryDepthMarketDataField pQryDepthMarketData, int nRequestID);

        /// <summary>
        /// Settlement info query. It is separate from submitting a confirmation via
        /// TraderReqSettlementInfoConfirm.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQrySettlementInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQrySettlementInfo(IntPtr hTrader,
                                   CThostFtdcQrySettlementInfoField pQrySettlementInfo, int nRequestID);

        /// <summary>
        /// Queries transfer banks. This is one of several bank-related queries next to the
        /// contract-bank and account-register calls.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryTransferBank", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryTransferBank(IntPtr hTrader,
                                   CThostFtdcQryTransferBankField pQryTransferBank, int nRequestID);

        /// <summary>
        /// Per-detail position query, complementing the aggregate TraderReqQryInvestorPosition.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInvestorPositionDetail", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInvestorPositionDetail(IntPtr hTrader,
                                   CThostFtdcQryInvestorPositionDetailField pQryInvestorPositionDetail, int nRequestID);

        /// <summary>
        /// Notice query. TraderReqQryTradingNotice below is a separate export with its own filter
        /// type.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryNotice", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryNotice(IntPtr hTrader,
                                   CThostFtdcQryNoticeField pQryNotice, int nRequestID);

        /// <summary>
        /// Reads back settlement confirmations, complementing TraderReqSettlementInfoConfirm.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQrySettlementInfoConfirm", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQrySettlementInfoConfirm(IntPtr hTrader,
                                   CThostFtdcQrySettlementInfoConfirmField pQrySettlementInfoConfirm, int nRequestID);

        /// <summary>
        /// Combination-position detail query, the third of the position queries.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInvestorPositionCombineDetail", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInvestorPositionCombineDetail(IntPtr hTrader,
                                   CThostFtdcQryInvestorPositionCombineDetailField pQryInvestorPositionCombineDetail, int nRequestID);

        /// <summary>
        /// Contract bank query with its own filter type.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryContractBank", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryContractBank(IntPtr hTrader,
                                   CThostFtdcQryContractBankField pQryContractBank, int nRequestID);

        /// <summary>
        /// Lists parked orders. It pairs with the parked insert and remove calls above.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryParkedOrder", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryParkedOrder(IntPtr hTrader,
                                   CThostFtdcQryParkedOrderField pQryParkedOrder, int nRequestID);

        /// <summary>
        /// Lists parked order actions. It pairs with the parked action and remove-action calls
        /// above.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryParkedOrderAction", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryParkedOrderAction(IntPtr hTrader,
                                   CThostFtdcQryParkedOrderActionField pQryParkedOrderAction, int nRequestID);

        /// <summary>
        /// Trading notice query, separate from TraderReqQryNotice.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryTradingNotice", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryTradingNotice(IntPtr hTrader,
                                   CThostFtdcQryTradingNoticeField pQryTradingNotice, int nRequestID);

        /// <summary>
        /// Although it reports a version, it still takes a trader handle. The returned text is the
        /// native library's own ANSI string: read it with Marshal.PtrToStringAnsi and never free it.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "GetTraderApiVersion", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern IntPtr GetTraderApiVersion(IntPtr hTrader);

        /// <summary>
        /// Returns void, so no failure can be detected from this call. It shares its field type
        /// with MarketDataRegisterFensUserInfo.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderRegisterFensUserInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void TraderRegisterFensUserInfo(IntPtr hTrader,
                                   CThostFtdcFensUserInfoField pFensUserInfo);

        /// <summary>
        /// Exec-order insertion. TraderReqExecOrderAction acts on such orders with its own action
        /// field type.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqExecOrderInsert", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqExecOrderInsert(IntPtr hTrader,
                                   CThostFtdcInputExecOrderField pInputExecOrder, int nRequestID);

        /// <summary>
        /// Action on an exec order, mirroring TraderReqOrderAction for regular orders.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqExecOrderAction", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqExecOrderAction(IntPtr hTrader,
                                   CThostFtdcInputExecOrderActionField pInputExecOrderAction, int nRequestID);

        /// <summary>
        /// Inserts a request for quote. It is distinct from TraderReqQuoteInsert, which submits a
        /// quote itself.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqForQuoteInsert", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqForQuoteInsert(IntPtr hTrader,
                                   CThostFtdcInputForQuoteField pInputForQuote, int nRequestID);

        /// <summary>
        /// Submits a quote. TraderReqQuoteAction acts on it afterwards.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQuoteInsert", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQuoteInsert(IntPtr hTrader,
                                   CThostFtdcInputQuoteField pInputQuote, int nRequestID);

        /// <summary>
        /// Action on a quote, following the insert/action pairing used for orders and exec orders.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQuoteAction", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQuoteAction(IntPtr hTrader,
                                   CThostFtdcInputQuoteActionField pInputQuoteAction, int nRequestID);

        /// <summary>
        /// Batch action taking a single CThostFtdcInputBatchOrderActionField record rather than an
        /// array. It follows the same request-id convention.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqBatchOrderAction", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqBatchOrderAction(IntPtr hTrader,
                                   CThostFtdcInputBatchOrderActionField pInputBatchOrderAction, int nRequestID);

        /// <summary>
        /// Combination action insert. TraderReqQryCombAction further down reads such actions back.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqCombActionInsert", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqCombActionInsert(IntPtr hTrader,
                                   CThostFtdcInputCombActionField pInputCombAction, int nRequestID);

        /// <summary>
        /// Product query with its own filter type.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryProduct", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryProduct(IntPtr hTrader,
                                   CThostFtdcQryProductField pQryProduct, int nRequestID);

        /// <summary>
        /// Queries the CFMMC trading account key. TraderReqQueryCFMMCTradingAccountToken below is a
        /// separate export.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryCFMMCTradingAccountKey", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryCFMMCTradingAccountKey(IntPtr hTrader,
                                   CThostFtdcQryCFMMCTradingAccountKeyField pQryCFMMCTradingAccountKey, int nRequestID);

        /// <summary>
        /// EWarrantOffset query following the common query shape.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryEWarrantOffset", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryEWarrantOffset(IntPtr hTrader,
                                   CThostFtdcQryEWarrantOffsetField pQryEWarrantOffset, int nRequestID);

        /// <summary>
        /// Margin query at the product-group level for an investor.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInvestorProductGroupMargin", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInvestorProductGroupMargin(IntPtr hTrader,
                                   CThostFtdcQryInvestorProductGroupMarginField pQryInvestorProductGroupMargin, int nRequestID);

        /// <summary>
        /// Exchange-level margin rate. TraderReqQryExchangeMarginRateAdjust reads its adjustment
        /// separately.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryExchangeMarginRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryExchangeMarginRate(IntPtr hTrader,
                                   CThostFtdcQryExchangeMarginRateField pQryExchangeMarginRate, int nRequestID);

        /// <summary>
        /// Adjustment to the exchange margin rate, complementing the call just above.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryExchangeMarginRateAdjust", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryExchangeMarginRateAdjust(IntPtr hTrader,
                                   CThostFtdcQryExchangeMarginRateAdjustField pQryExchangeMarginRateAdjust, int nRequestID);

        /// <summary>
        /// Exchange rate query. TraderReqQryProductExchRate below narrows it to a product.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryExchangeRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryExchangeRate(IntPtr hTrader,
                                   CThostFtdcQryExchangeRateField pQryExchangeRate, int nRequestID);

        /// <summary>
        /// SecAgentACIDMap query; the name is used as it stands in the export.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQrySecAgentACIDMap", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQrySecAgentACIDMap(IntPtr hTrader,
                                   CThostFtdcQrySecAgentACIDMapField pQrySecAgentACIDMap, int nRequestID);

        /// <summary>
        /// Product-level exchange rate query.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryProductExchRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryProductExchRate(IntPtr hTrader,
                                   CThostFtdcQryProductExchRateField pQryProductExchRate, int nRequestID);

        /// <summary>
        /// Product group query. It relates to the product-group margin query above only by naming.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryProductGroup", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryProductGroup(IntPtr hTrader,
                                   CThostFtdcQryProductGroupField pQryProductGroup, int nRequestID);

        /// <summary>
        /// Market-maker variant of the instrument commission rate query.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryMMInstrumentCommissionRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryMMInstrumentCommissionRate(IntPtr hTrader,
                                   CThostFtdcQryMMInstrumentCommissionRateField pQryMMInstrumentCommissionRate, int nRequestID);

        /// <summary>
        /// Market-maker variant of the option instrument commission rate query.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryMMOptionInstrCommRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryMMOptionInstrCommRate(IntPtr hTrader,
                                   CThostFtdcQryMMOptionInstrCommRateField pQryMMOptionInstrCommRate, int nRequestID);

        /// <summary>
        /// Per-order commission rate query for an instrument.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryInstrumentOrderCommRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryInstrumentOrderCommRate(IntPtr hTrader,
                                   CThostFtdcQryInstrumentOrderCommRateField pQryInstrumentOrderCommRate, int nRequestID);

        /// <summary>
        /// Option instrument trade cost query.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryOptionInstrTradeCost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryOptionInstrTradeCost(IntPtr hTrader,
                                   CThostFtdcQryOptionInstrTradeCostField pQryOptionInstrTradeCost, int nRequestID);

        /// <summary>
        /// Option instrument commission rate query. Its market-maker twin appears above.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryOptionInstrCommRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryOptionInstrCommRate(IntPtr hTrader,
                                   CThostFtdcQryOptionInstrCommRateField pQryOptionInstrCommRate, int nRequestID);

        /// <summary>
        /// Lists exec orders entered via TraderReqExecOrderInsert.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryExecOrder", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryExecOrder(IntPtr hTrader,
                                   CThostFtdcQryExecOrderField pQryExecOrder, int nRequestID);

        /// <summary>
        /// Lists requests for quote entered via TraderReqForQuoteInsert.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryForQuote", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryForQuote(IntPtr hTrader,
                                   CThostFtdcQryForQuoteField pQryForQuote, int nRequestID);

        /// <summary>
        /// Lists quotes entered via TraderReqQuoteInsert.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryQuote", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryQuote(IntPtr hTrader,
                                   CThostFtdcQryQuoteField pQryQuote, int nRequestID);

        /// <summary>
        /// Combination instrument guard query.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryCombInstrumentGuard", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryCombInstrumentGuard(IntPtr hTrader,
                                   CThostFtdcQryCombInstrumentGuardField pQryCombInstrumentGuard, int nRequestID);

        /// <summary>
        /// Lists combination actions entered via TraderReqCombActionInsert.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryCombAction", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryCombAction(IntPtr hTrader,
                                   CThostFtdcQryCombActionField pQryCombAction, int nRequestID);

        /// <summary>
        /// Transfer serial query, the record side of the bank transfer calls below.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryTransferSerial", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryTransferSerial(IntPtr hTrader,
                                   CThostFtdcQryTransferSerialField pQryTransferSerial, int nRequestID);

        /// <summary>
        /// Account register query. The export name keeps its lowercase "register" and must match
        /// exactly.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryAccountregister", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryAccountregister(IntPtr hTrader,
                                   CThostFtdcQryAccountregisterField pQryAccountregister, int nRequestID);

        /// <summary>
        /// Broker trading parameters query.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryBrokerTradingParams", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryBrokerTradingParams(IntPtr hTrader,
                                   CThostFtdcQryBrokerTradingParamsField pQryBrokerTradingParams, int nRequestID);

        /// <summary>
        /// Broker trading algorithms query.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQryBrokerTradingAlgos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQryBrokerTradingAlgos(IntPtr hTrader,
                                   CThostFtdcQryBrokerTradingAlgosField pQryBrokerTradingAlgos, int nRequestID);

        /// <summary>
        /// Uses the Query prefix instead of Qry, but binds like the rest: handle, field object,
        /// request id, int result.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQueryCFMMCTradingAccountToken", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQueryCFMMCTradingAccountToken(IntPtr hTrader,
                                   CThostFtdcQueryCFMMCTradingAccountTokenField pQueryCFMMCTradingAccountToken, int nRequestID);

        /// <summary>
        /// This call and TraderReqFromFutureToBankByFuture take the same
        /// CThostFtdcReqTransferField. The direction of the transfer is chosen only by which export
        /// is called, not by the record.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqFromBankToFutureByFuture", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqFromBankToFutureByFuture(IntPtr hTrader,
                                   CThostFtdcReqTransferField pReqTransfer, int nRequestID);

        /// <summary>
        /// Reverse direction of the call above, taking the same transfer record type.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqFromFutureToBankByFuture", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqFromFutureToBankByFuture(IntPtr hTrader,
                                   CThostFtdcReqTransferField pReqTransfer, int nRequestID);

        /// <summary>
        /// Bank balance query through the futures side, using CThostFtdcReqQueryAccountField.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "TraderReqQueryBankAccountMoneyByFuture", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int TraderReqQueryBankAccountMoneyByFuture(IntPtr hTrader,
                                   CThostFtdcReqQueryAccountField pReqQueryAccount, int nRequestID);

        /// <summary>
        /// With no EntryPoint, the method name itself is the export name. With no
        /// CallingConvention, the default Winapi convention applies, unlike the Cdecl declarations
        /// around it. The IntPtr it returns is the kind TraderRegisterSpi and SetOutputCallback
        /// expect as hSpi.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern IntPtr CreateTraderSpiClass(CTPTraderSpiCallbackStruct callback);


        /// <summary>
        /// Market-data counterpart of CreateTraderApi. pszFlowPath is passed as an ANSI copy, and
        /// the returned handle feeds every MarketData call below.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "CreateMarketDataApi", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern IntPtr CreateMarketDataApi(String pszFlowPath);

        /// <summary>
        /// Counterpart to CreateMarketDataApi. As on the trader side, nothing here tracks the
        /// handle, so the caller must stop using it after release.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataRelease", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void MarketDataRelease(IntPtr hMarketData);

        /// <summary>
        /// Returns void like TraderInit, so no outcome is visible from the call itself.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataInit", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void MarketDataInit(IntPtr hMarketData);

        /// <summary>
        /// The native int is returned without interpretation.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataJoin", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int MarketDataJoin(IntPtr hMarketData);

        /// <summary>
        /// Returns the trading day as the native library's own char pointer, the same as the
        /// trader-side call.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataGetTradingDay", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern IntPtr MarketDataGetTradingDay(IntPtr hMarketData);

        /// <summary>
        /// The address exists in native memory only for the duration of the call, just as in
        /// TraderRegisterFront.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataRegisterFront", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void MarketDataRegisterFront(IntPtr hMarketData, String address);

        /// <summary>
        /// hSpi is the kind of handle CreateMarketDataSpiClass returns. Passing a trader callback
        /// handle here would still compile, since both are IntPtr.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataRegisterSpi", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void MarketDataRegisterSpi(IntPtr hMarketData, IntPtr hSpi);

        /// <summary>
        /// Each element of ppInstrumentID must point to a native null-terminated ANSI instrument id
        /// that the caller allocates (for example with Marshal.StringToHGlobalAnsi) and keeps valid
        /// for at least the call. nCount tells the native side how many entries to read, so it must
        /// not exceed the array length; for two ids the array holds two pointers and nCount is 2.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataSubscribeMarketData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int MarketDataSubscribeMarketData(IntPtr hMarketData, IntPtr[] ppInstrumentID, int nCount);

        /// <summary>
        /// Same argument rules as MarketDataSubscribeMarketData: caller-owned string pointers, with
        /// nCount no larger than the array length.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataUnSubscribeMarketData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int MarketDataUnSubscribeMarketData(IntPtr hMarketData, IntPtr[] ppInstrumentID, int nCount);

        /// <summary>
        /// Takes the same login record type as TraderReqUserLogin, but goes to the market-data
        /// handle.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataReqUserLogin", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int MarketDataReqUserLogin(IntPtr hMarketData, CThostFtdcReqUserLoginField pReqUserLoginField, int nRequestID);

        /// <summary>
        /// Market-data logout with the same record type as the trader-side logout.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataReqUserLogout", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int MarketDataReqUserLogout(IntPtr hMarketData, CThostFtdcUserLogoutField pUserLogout, int nRequestID);

        /// <summary>
        /// Takes a market-data handle and returns the version text as the native library's own
        /// ANSI string, the same as the trader-side call.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "GetMarketDataApiVersion", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern IntPtr GetMarketDataApiVersion(IntPtr hMarketData);

        /// <summary>
        /// Returns void, so no outcome is reported. It shares its record type with
        /// TraderRegisterFensUserInfo.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataRegisterFensUserInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern void MarketDataRegisterFensUserInfo(IntPtr hMarketData,
                                        CThostFtdcFensUserInfoField pFensUserInfo);

        /// <summary>
        /// Same pointer-array and count rules as the market-data subscription. It targets the
        /// for-quote response feed instead.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataSubscribeForQuoteRsp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int MarketDataSubscribeForQuoteRsp(IntPtr hMarketData,
                                        IntPtr[] ppInstrumentID, int nCount);

        /// <summary>
        /// Releases for-quote subscriptions with the same argument rules as
        /// MarketDataSubscribeForQuoteRsp.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataUnSubscribeForQuoteRsp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal static extern int MarketDataUnSubscribeForQuoteRsp(IntPtr hMarketData,
                                        IntPtr[] ppInstrumentID, int nCount);

        /// <summary>
        /// This overload binds to the same MarketDataRegisterSpi export because no EntryPoint is
        /// given. C# overload resolution picks it whenever the second argument is not statically an
        /// IntPtr.
        /// </summary>
        [DllImport("CTPWrapper.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void MarketDataRegisterSpi(IntPtr intPtr, object p);

        /// <summary>
        /// Market-data counterpart of CreateTraderSpiClass, with the same default export name and
        /// calling convention. Its result is meant for MarketDataRegisterSpi.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern IntPtr CreateMarketDataSpiClass(CTPMarketDataSpiCallbackStruct callback);

        /// <summary>
        /// The delegate cb is turned into a native function pointer. The garbage collector cannot
        /// see that native code holds it, so the caller must keep the delegate referenced for as
        /// long as the native side may invoke it.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern void SetOutputCallback(IntPtr hSpi, OutputCallback cb);

        /// <summary>
        /// Writes each message as its own line on standard output. It is an instance method, so any
        /// delegate built from it binds to a particular CTPWrapper object.
        /// </summary>
        public void OutputString(string msg)
        {
            Console.WriteLine(msg);
            // Flushing before returning pushes the message out of managed buffers by the time
            // control goes back to the caller.
            Console.Out.Flush();
        }

    }
}
