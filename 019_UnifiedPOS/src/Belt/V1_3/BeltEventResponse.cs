/*
 * Carries the consumer's answer to one BeltEvent. The member matching the event's kind is set and
 * the other stays null, so a reader picks the branch by null checks. The answer's EventID ties it
 * back to the event it acknowledges.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    /// <summary>
    /// Response wrapper matching BeltEvent; set the member that answers the received event.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class BeltEventResponse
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
