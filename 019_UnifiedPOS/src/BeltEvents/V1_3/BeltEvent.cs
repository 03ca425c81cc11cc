namespace UnifiedPOS.BeltEvents.V1_3 {
    /// <summary>
    /// Callback contract of the belt: the events a provider pushes to the endpoint a consumer
    /// passed to OpenSession.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/BeltEvents/")]
    public interface BeltEvent {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BeltEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BeltEvents/DirectIOEventResponse")]
        UnifiedPOS.BeltEvents.V1_3.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int EventNumber, int Data, object Obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BeltEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BeltEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status);
    }
}
