/*
 * Defines the WCF callback contract through which a provider pushes electronic journal events to a
 * consumer, with one operation for each event kind, each bound to its own Action and ReplyAction
 * URIs. In every operation, the parameters after ConsumerID repeat the fields of the matching
 * polled event class, so pushed and polled events carry the same data.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.ElectronicJournalEvents.V1_3
{
    /// <summary>
    /// Callback contract a consumer serves at the endpoint it passes to OpenSession; the provider
    /// pushes the electronic journal's events to it. The replies carry the consumer's answer to the
    /// event.
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/")]
    public interface ElectronicJournalEvent
    {
        /// <summary>
        /// None of these operations is marked one-way, so even the void ones are request-reply: the
        /// provider's call waits until the consumer's empty reply arrives.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/DataEventResponse")]
        void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/DataContainedEventResponse")]
        DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);

        /// <summary>
        /// EventNumber, Data and Obj mirror the polled DirectIOEvent, and the returned DirectIOData
        /// sends the consumer's data and object back.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        /// <summary>
        /// The ErrorResponse goes both in and out, so the consumer's reply can keep or replace the
        /// value it was sent.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/OutputCompleteEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/OutputCompleteEventResponse")]
        void OutputCompleteEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int OutputID);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }
}
