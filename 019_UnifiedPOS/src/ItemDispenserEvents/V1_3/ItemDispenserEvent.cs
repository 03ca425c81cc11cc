namespace UnifiedPOS.ItemDispenserEvents.V1_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenserEvents/")]
    public interface ItemDispenserEvent {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenserEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenserEvents/DirectIOEventResponse")]
        UnifiedPOS.ItemDispenserEvents.V1_3.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int EventNumber, int Data, object Obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenserEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenserEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status);
    }

    /// <summary>
    /// DirectIO answer of a consumer to a pushed DirectIOEvent, under the ItemDispenserEvents namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenserEvents/")]
    public class DirectIOData
    {
        private int data;
        private object obj;
        [System.Runtime.Serialization.DataMember]
        public int Data
        {
            get => data;
            set => data = value;
        }
        [System.Runtime.Serialization.DataMember]
        public object Obj
        {
            get => obj;
            set => obj = value;
        }
    }
}
