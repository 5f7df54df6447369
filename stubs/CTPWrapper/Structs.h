// Stand-in for CTPWrapper.dll (see CTPWrapper.cpp): the CThostFtdc...Field structs that cross the
// P/Invoke boundary, laid out member for member as in src/CTPApiStructs.cs. A C# bool is a 4-byte
// int here and every enum a single char.
#pragma once

struct CThostFtdcRspInfoField { int ErrorID; char ErrorMsg[81]; };
struct CThostFtdcReqAuthenticateField {
    char BrokerID[11]; char UserID[16]; char UserProductInfo[11]; char AuthCode[17];
    char AppID[33];
};
struct CThostFtdcRspAuthenticateField {
    char BrokerID[11]; char UserID[16]; char UserProductInfo[11]; char AppID[33];
};
struct CThostFtdcReqUserLoginField { char BrokerID[11]; char UserID[16]; char Password[41]; };
struct CThostFtdcRspUserLoginField {
    char TradingDay[9]; char BrokerID[11]; char UserID[16]; int FrontID; int SessionID;
    char MaxOrderRef[13];
};
struct CThostFtdcUserPasswordUpdateField {
    char BrokerID[11]; char UserID[16]; char OldPassword[41]; char NewPassword[41];
};
struct CThostFtdcQryTradingAccountField { char BrokerID[11]; char InvestorID[13]; };
struct CThostFtdcTradingAccountField {
    char BrokerID[11]; char AccountID[13]; double PreBalance; double FrozenMargin;
    double CurrMargin; double Commission; double CloseProfit; double PositionProfit;
    double Balance; double Available; char TradingDay[9];
};
struct CThostFtdcSettlementInfoConfirmField { char BrokerID[11]; char InvestorID[13]; };
struct CThostFtdcQrySettlementInfoField {
    char BrokerID[11]; char InvestorID[13]; char TradingDay[9];
};
struct CThostFtdcSettlementInfoField {
    char TradingDay[9]; char BrokerID[11]; char InvestorID[13]; int SequenceNo;
    char Content[501];
};
struct CThostFtdcQryInvestorField { char BrokerID[11]; char InvestorID[13]; };
struct CThostFtdcInvestorField {
    char InvestorID[13]; char BrokerID[11]; char InvestorName[81]; int IsActive;
};
struct CThostFtdcQryTradingCodeField { char BrokerID[11]; char InvestorID[13]; };
struct CThostFtdcTradingCodeField {
    char InvestorID[13]; char BrokerID[11]; char ExchangeID[9]; char ClientID[11]; int IsActive;
};
struct CThostFtdcQryExchangeField { char ExchangeID[9]; };
struct CThostFtdcExchangeField { char ExchangeID[9]; char ExchangeName[61]; };
struct CThostFtdcQryInstrumentField { char InstrumentID[31]; };
struct CThostFtdcInstrumentField {
    char InstrumentID[31]; char ExchangeID[9]; char InstrumentName[21]; char ProductID[31];
    char ProductClass; int VolumeMultiple; double PriceTick; char ExpireDate[9]; int IsTrading;
    double LongMarginRatio; double ShortMarginRatio;
};
struct CThostFtdcQryInstrumentMarginRateField {
    char InstrumentID[31]; char BrokerID[11]; char InvestorID[13]; char HedgeFlag;
};
struct CThostFtdcInstrumentMarginRateField {
    char InstrumentID[31]; char BrokerID[11]; char InvestorID[13]; char HedgeFlag;
    double LongMarginRatioByMoney; double LongMarginRatioByVolume;
    double ShortMarginRatioByMoney; double ShortMarginRatioByVolume;
};
struct CThostFtdcQryInstrumentCommissionRateField {
    char BrokerID[11]; char InvestorID[13]; char InstrumentID[31];
};
struct CThostFtdcInstrumentCommissionRateField {
    char InstrumentID[31]; char BrokerID[11]; char InvestorID[13]; double OpenRatioByMoney;
    double OpenRatioByVolume; double CloseRatioByMoney; double CloseRatioByVolume;
    double CloseTodayRatioByMoney; double CloseTodayRatioByVolume;
};
struct CThostFtdcQryDepthMarketDataField { char InstrumentID[31]; };
struct CThostFtdcDepthMarketDataField {
    char TradingDay[9]; char InstrumentID[31]; char ExchangeID[9]; double LastPrice; int Volume;
    double Turnover; double OpenInterest; char UpdateTime[9]; int UpdateMillisec;
    double BidPrice1; int BidVolume1; double AskPrice1; int AskVolume1;
};
struct CThostFtdcSubMarketDataField { char InstrumentID[31]; };
struct CThostFtdcInputOrderField {
    char BrokerID[11]; char InvestorID[13]; char InstrumentID[31]; char OrderRef[13];
    char UserID[16]; char OrderPriceType; char Direction; char CombOffsetFlag[5];
    char CombHedgeFlag[5]; double LimitPrice; int VolumeTotalOriginal; char TimeCondition;
    char VolumeCondition; int MinVolume; char ContingentCondition; char ForceCloseReason;
    int IsAutoSuspend; int UserForceClose; char ExchangeID[9];
};
struct CThostFtdcInputOrderActionField {
    char BrokerID[11]; char InvestorID[13]; char OrderRef[13]; int FrontID; int SessionID;
    char ExchangeID[9]; char OrderSysID[21]; char ActionFlag; char InstrumentID[31];
};
struct CThostFtdcOrderField {
    char BrokerID[11]; char InvestorID[13]; char InstrumentID[31]; char OrderRef[13];
    char Direction; char CombOffsetFlag[5]; double LimitPrice; int VolumeTotalOriginal;
    char ExchangeID[9]; char OrderSysID[21]; char OrderStatus; int VolumeTraded;
    int VolumeTotal; char InsertDate[9]; char InsertTime[9]; int FrontID; int SessionID;
};
struct CThostFtdcQryOrderField { char BrokerID[11]; char InvestorID[13]; };
struct CThostFtdcQryTradeField { char BrokerID[11]; char InvestorID[13]; };
struct CThostFtdcQryInvestorPositionDetailField { char BrokerID[11]; char InvestorID[13]; };
struct CThostFtdcQryInvestorPositionCombineDetailField { char BrokerID[11]; char InvestorID[13]; };
struct CThostFtdcTradeField {
    char BrokerID[11]; char InvestorID[13]; char InstrumentID[31]; char OrderRef[13];
    char ExchangeID[9]; char TradeID[21]; char Direction; char OrderSysID[21]; char OffsetFlag;
    char HedgeFlag; double Price; int Volume; char TradeDate[9]; char TradeTime[9];
};
struct CThostFtdcQryInvestorPositionField {
    char BrokerID[11]; char InvestorID[13]; char InstrumentID[31];
};
struct CThostFtdcInvestorPositionField {
    char InstrumentID[31]; char BrokerID[11]; char InvestorID[13]; char PosiDirection;
    int Position; int OpenVolume; int CloseVolume; double UseMargin; double Commission;
    double CloseProfit; double PositionProfit; double OpenCost; int TodayPosition;
};
struct CThostFtdcInvestorPositionDetailField {
    char InstrumentID[31]; char BrokerID[11]; char InvestorID[13]; char Direction;
    char OpenDate[9]; char TradeID[21]; int Volume; double OpenPrice; char ExchangeID[9];
    double Margin; int CloseVolume;
};
struct CThostFtdcInvestorPositionCombineDetailField {
    char OpenDate[9]; char ExchangeID[9]; char BrokerID[11]; char InvestorID[13];
    char ComTradeID[21]; char TradeID[21]; char InstrumentID[31]; char Direction; int TotalAmt;
    int LegID; char CombInstrumentID[31];
};
struct CThostFtdcInstrumentStatusField {
    char ExchangeID[9]; char InstrumentID[31]; char InstrumentStatus; char EnterTime[9];
};
