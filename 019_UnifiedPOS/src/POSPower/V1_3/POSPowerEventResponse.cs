/*
 * Mirrors POSPowerEvent on the reply side, holding a DirectIOEventResponse and a
 * StatusUpdateEventResponse. Both references start null and are independent: nothing here ties
 * which reply is filled to which event kind arrived, so callers must set and check them.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPower.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
    public class POSPowerEventResponse
    {
        private DirectIOEventResponse directIOEventResponse;
        private StatusUpdateEventResponse statusUpdateEventResponse;

        [DataMember]
        public DirectIOEventResponse DirectIOEventResponse
        {
            get { return this.directIOEventResponse; }
            set { this.directIOEventResponse = value; }
        }
        [DataMember]
        public StatusUpdateEventResponse StatusUpdateEventResponse
        {
            get { return this.statusUpdateEventResponse; }
            set { this.statusUpdateEventResponse = value; }
        }
    }
}
