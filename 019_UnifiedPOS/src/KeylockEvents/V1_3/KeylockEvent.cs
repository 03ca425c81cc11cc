namespace UnifiedPOS.KeylockEvents.V1_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/KeylockEvents/")]
    public interface KeylockEvent {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/KeylockEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/KeylockEvents/DirectIOEventResponse")]
        UnifiedPOS.KeylockEvents.V1_3.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int EventNumber, int Data, object Obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/KeylockEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/KeylockEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status);
    }
}
