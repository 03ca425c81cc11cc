using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    /// <summary>
    /// Wraps the event kinds of the belt; one member is set and the other left null.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class BeltEvent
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
