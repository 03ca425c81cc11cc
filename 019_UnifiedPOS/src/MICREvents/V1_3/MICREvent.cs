/*
 * Declares the callback contract a MICR consumer implements to receive events pushed by the
 * provider, together with this namespace's own copies of the error enums. Each operation carries
 * the consumer ID, a source, an event ID and a timestamp. Because no operation is one-way, the
 * provider waits for a reply to each call. DataContainedEvent, DirectIOEvent and ErrorEvent also
 * return a value in that reply.
 */
namespace UnifiedPOS.MICREvents.V1_3
{
	using System;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	/// <summary>
	/// The consumer's callback contract: the provider calls it at the address given to OpenSession,
	/// with the binding of the client endpoint "MICREventPort".
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/")]
	public interface MICREvent
	{
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/DataContainedEventResponse")]
		DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);

		/// <summary>
		/// DataEvent and StatusUpdateEvent return void but are not marked one-way, so the
		/// provider's call completes only when the consumer's reply arrives.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/DataEventResponse")]
		void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/DirectIOEventResponse")]
		DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

		/// <summary>
		/// ErrorCode, ErrorLocus and ErrorResponse here resolve to this namespace's enums, not
		/// MICR's. The returned ErrorResponse is the consumer's answer, carried back in the reply
		/// message.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/ErrorEventResponse")]
		ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICREvents/StatusUpdateEventResponse")]
		void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
	}
	/// <summary>
	/// Same members in the same order as UnifiedPOS.MICR.V1_3.ErrorCode (see there).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICREvents/")]
	public enum ErrorCode
	{
		[EnumMember()]
		Busy = 0,
		[EnumMember()]
		Claimed = 1,
		[EnumMember()]
		Closed = 2,
		[EnumMember()]
		Deprecated = 3,
		[EnumMember()]
		Disabled = 4,
		[EnumMember()]
		Exists = 5,
		[EnumMember()]
		Extended = 6,
		[EnumMember()]
		Failure = 7,
		[EnumMember()]
		Illegal = 8,
		[EnumMember()]
		NoExist = 9,
		[EnumMember()]
		NoHardware = 10,
		[EnumMember()]
		NoService = 11,
		[EnumMember()]
		NotClaimed = 12,
		[EnumMember()]
		Offline = 13,
		[EnumMember()]
		Success = 14,
		[EnumMember()]
		Timeout = 15,
	}
	/// <summary>
	/// Same order as UnifiedPOS.MICR.V1_3.ErrorLocus.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICREvents/")]
	public enum ErrorLocus
	{
		[EnumMember()]
		Input = 0,
		[EnumMember()]
		InputData = 1,
		[EnumMember()]
		Output = 2,
	}
	/// <summary>
	/// Same order as UnifiedPOS.MICR.V1_3.ErrorResponse.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICREvents/")]
	public enum ErrorResponse
	{
		[EnumMember()]
		Clear = 0,
		[EnumMember()]
		ContinueInput = 1,
		[EnumMember()]
		Retry = 2,
	}
}
