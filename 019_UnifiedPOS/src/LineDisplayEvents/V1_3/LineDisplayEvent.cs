/*
 * These are the two operations a provider calls on a consumer's endpoint to push events. Neither
 * is one-way, so each call waits for the consumer's reply.
 */
namespace UnifiedPOS.LineDisplayEvents.V1_3
{
    /// <summary>
    /// Duplex callback contract: the events a LineDisplay provider pushes to the endpoint a consumer
    /// passed to OpenSession.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplayEvents/")]
    public interface LineDisplayEvent
    {
        /// <summary>
        /// The returned DirectIOData lets the consumer hand Data and Obj back to the provider.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplayEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplayEvents/DirectIOEventResponse")]
        UnifiedPOS.LineDisplayEvents.V1_3.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int EventNumber, int Data, object Obj);

        /// <summary>
        /// Void but not one-way, so an empty reply still returns under the Response action.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplayEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplayEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status);
    }
}
