using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.HardTotalsEvents.V1_3
{
    /// <summary>
    /// The consumer's event port of the duplex mode: the provider calls it for every device event
    /// when the consumer passed its endpoint address to OpenSession. The hard totals device raises
    /// only DirectIO and StatusUpdate events.
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotalsEvents/")]
    public interface HardTotalsEvent
    {
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotalsEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotalsEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotalsEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotalsEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }

    /// <summary>
    /// Data and Obj the consumer hands back from a DirectIOEvent; Obj is typed object, so its
    /// runtime type must be known to the serializer.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotalsEvents/")]
    public class DirectIOData
    {
        [DataMember]
        public int Data { get; set; }

        [DataMember]
        public object Obj { get; set; }
    }
}
