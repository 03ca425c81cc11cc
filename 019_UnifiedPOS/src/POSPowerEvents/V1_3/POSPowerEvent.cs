using System;
using System.ServiceModel;

namespace UnifiedPOS.POSPowerEvents.V1_3
{
    /// <summary>
    /// Callback contract of a consumer that passed its endpoint address to OpenSession: the
    /// provider pushes the POSPower's events to it instead of holding them for PollForUPOSEvent.
    /// </summary>
    [ServiceContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPowerEvents/")]
    public interface POSPowerEvent
    {
        [OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/POSPowerEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPowerEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        [OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/POSPowerEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPowerEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }
}
