using System;
using System.ServiceModel;

namespace UnifiedPOS.ElectronicValueRWEvents.V1_3
{
	/// <summary>
	/// Event contract a consumer serves at the EndpointAddress it passes to OpenSession; the
	/// provider calls it for each device event, with the consumer's ConsumerID.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/")]
	public interface ElectronicValueRWEvent
	{
		/// <summary>
		/// Sent instead of DataEvent when the consumer asked for event properties; the answer says
		/// whether to clear the input properties and enable data events again.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/DataContainedEventResponse")]
		DataContainedEventData DataContainedEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status,
			ParameterList Parameters);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/DataEventResponse")]
		void DataEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status);

		/// <summary>
		/// The consumer's Data and Obj go back to the device.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/DirectIOEventResponse")]
		DirectIOData DirectIOEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int EventNumber,
			int Data,
			object Obj);

		/// <summary>
		/// The consumer answers how the device goes on.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/ErrorEventResponse")]
		ErrorResponse ErrorEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			ErrorCode ErrorCode,
			int ErrorCodeExtended,
			ErrorLocus ErrorLocus,
			ErrorResponse ErrorResponse);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/OutputCompleteEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/OutputCompleteEventResponse")]
		void OutputCompleteEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int OutputID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/StatusUpdateEventResponse")]
		void StatusUpdateEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/TransitionEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/TransitionEventResponse")]
		void TransitionEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int EventNumber,
			int Data,
			string Str);
	}
}
