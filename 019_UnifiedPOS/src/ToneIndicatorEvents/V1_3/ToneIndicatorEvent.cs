/*
 * Declares the four operations a provider calls on a consumer's endpoint to deliver ToneIndicator
 * events over WCF. Each operation is matched to its SOAP messages by explicit Action and
 * ReplyAction URIs. Every operation begins with the same four values: the consumer ID, the event
 * source, an event ID and a timestamp. No operation is marked IsOneWay, so the provider waits for
 * a reply to each call, including the two that return void. DirectIOEvent and ErrorEvent also
 * carry the consumer's answer back in that reply.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.ToneIndicatorEvents.V1_3
{
    /// <summary>
    /// Callback contract of a consumer that passed its endpoint address to OpenSession: the
    /// provider pushes the ToneIndicator's events to it instead of holding them for PollForUPOSEvent.
    /// </summary>
    [ServiceContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/")]
    public interface ToneIndicatorEvent
    {
        [OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        [OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/ErrorEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

        /// <summary>
        /// OutputID matches the ID the device gave the asynchronous output that has now finished.
        /// </summary>
        [OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/OutputCompleteEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/OutputCompleteEventResponse")]
        void OutputCompleteEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int OutputID);

        [OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }
}
