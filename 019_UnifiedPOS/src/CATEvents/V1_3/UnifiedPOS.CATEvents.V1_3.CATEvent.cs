/*
 * Declares the WCF contract through which a provider pushes each event to a consumer instead of
 * waiting to be polled. Every operation takes ConsumerID first, then Source, EventID and
 * TimeStamp, then the fields of that event. None of the operations is one-way, so the provider
 * waits for each call to return.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.CATEvents.V1_3 
{
	/// <summary>
	/// Event contract a consumer serves at the EndpointAddress it passes to OpenSession; the
	/// provider calls it for each device event, with the consumer's ConsumerID.
	/// </summary>
	[ServiceContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CATEvents/")]
	public interface CATEvent {
		/// <summary>
		/// DataEvent has no matching slot in the polled CATEvent, and its data arrives only as the
		/// Status int.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CATEvents/DataEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CATEvents/DataEventResponse")]
		void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);

		/// <summary>
		/// The returned DirectIOData is how the consumer sends data back, as DirectIOEventResponse
		/// does when polling.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CATEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CATEvents/DirectIOEventResponse")]
		DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

		/// <summary>
		/// The ErrorResponse argument is the response offered with the event; the value returned is
		/// the consumer's choice.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CATEvents/ErrorEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CATEvents/ErrorEventResponse")]
		ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

		/// <summary>
		/// Nothing is returned, so the completed call itself serves as the acknowledgement.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CATEvents/OutputCompleteEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CATEvents/OutputCompleteEventResponse")]
		void OutputCompleteEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int OutputID);

		/// <summary>
		/// As with OutputCompleteEvent, the reply carries no data.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CATEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CATEvents/StatusUpdateEventResponse")]
		void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
	}
}
