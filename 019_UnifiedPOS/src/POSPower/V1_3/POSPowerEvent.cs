/*
 * Wraps the two event kinds of this namespace, direct I/O and status update, in one contract. Both
 * start null and nothing here forces exactly one to be set, so readers must check each.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPower.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
    public class POSPowerEvent
    {
        private DirectIOEvent directIOEvent;
        private StatusUpdateEvent statusUpdateEvent;

        [DataMember]
        public DirectIOEvent DirectIOEvent
        {
            get { return this.directIOEvent; }
            set { this.directIOEvent = value; }
        }
        [DataMember]
        public StatusUpdateEvent StatusUpdateEvent
        {
            get { return this.statusUpdateEvent; }
            set { this.statusUpdateEvent = value; }
        }
    }
}
