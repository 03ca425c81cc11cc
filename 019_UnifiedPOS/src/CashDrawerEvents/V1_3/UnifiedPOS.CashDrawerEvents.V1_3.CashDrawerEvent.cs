namespace UnifiedPOS.CashDrawerEvents.V1_3 
{
	/// <summary>
	/// Callback contract a consumer serves at the endpoint it passes to OpenSession; the provider
	/// pushes the cash drawer's events to it. The DirectIO reply carries the consumer's answer.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawerEvents/")]
	public interface CashDrawerEvent {
		[System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawerEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawerEvents/DirectIOEventResponse")]
		UnifiedPOS.CashDrawerEvents.V1_3.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int EventNumber, int Data, object Obj);

		[System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawerEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawerEvents/StatusUpdateEventResponse")]
		void StatusUpdateEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status);
	}
}
