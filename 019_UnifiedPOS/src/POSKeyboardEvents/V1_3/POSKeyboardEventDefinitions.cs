using System;
using System.ServiceModel;

namespace UnifiedPOS.POSKeyboardEvents.V1_3
{
	/// <summary>
	/// Event contract a consumer serves at the EndpointAddress it passes to OpenSession; the
	/// provider calls it for each device event, with the consumer's ConsumerID.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/")]
	public interface POSKeyboardEvent
	{
		/// <summary>
		/// Sent instead of DataEvent when the consumer asked for event properties; the reply can
		/// ask for DataEventEnabled to be set again.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/DataContainedEventResponse")]
		DataContainedEventData DataContainedEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status,
			ParameterList Parameters);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/DataEventResponse")]
		void DataEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status);

		/// <summary>
		/// The consumer's Data and Obj come back to the device.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/DirectIOEventResponse")]
		DirectIOData DirectIOEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int EventNumber,
			int Data,
			object Obj);

		/// <summary>
		/// The consumer answers with the ErrorResponse the device is to act on.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/ErrorEventResponse")]
		ErrorResponse ErrorEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			ErrorCode ErrorCode,
			int ErrorCodeExtended,
			ErrorLocus ErrorLocus,
			ErrorResponse ErrorResponse);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/StatusUpdateEventResponse")]
		void StatusUpdateEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status);
	}
}
