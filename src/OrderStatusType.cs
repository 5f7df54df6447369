/*
 * Order statuses as ASCII bytes counting up from AllTraded '0' to Canceled '5'.
 */
namespace GalraZo.CTPInterop
{
	public enum OrderStatusType : byte
	{
		AllTraded = (byte)'0',
		PartTradedQueueing,
		PartTradedNotQueueing,
		NoTradeQueueing,
		NoTradeNotQueueing,
		Canceled
	}
}
