/*
 * Acknowledges a StatusUpdateEvent by echoing its EventID. It carries nothing else back to the
 * provider.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class StatusUpdateEventResponse
    {
        private int eventID;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
    }
}
