namespace UnifiedPOS.MotionSensorEvents.V1_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensorEvents/")]
    public interface MotionSensorEvent {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensorEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensorEvents/DirectIOEventResponse")]
        UnifiedPOS.MotionSensorEvents.V1_3.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int EventNumber, int Data, object Obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensorEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensorEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status);
    }
}
