using System;
using System.ServiceModel;

namespace UnifiedPOS.CashChangerEvents.V1_3 
{
	/// <summary>
	/// Callback contract a consumer serves at the endpoint it passes to OpenSession; the provider
	/// pushes the cash changer's events to it. The DataContainedEvent reply can ask for
	/// DataEventEnabled to be set again; the DirectIO reply carries the consumer's answer.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/")]
	public interface CashChangerEvent
	{
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/DataContainedEventResponse")]
		DataContainedEventData DataContainedEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status,
			ParameterList Parameters);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/DirectIOEventResponse")]
		DirectIOData DirectIOEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int EventNumber,
			int Data,
			object Obj);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/StatusUpdateEventResponse")]
		void StatusUpdateEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status);
	}
}
