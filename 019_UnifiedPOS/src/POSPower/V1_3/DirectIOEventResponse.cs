/*
 * Answers a direct I/O event with its event ID and a DirectIOData from this namespace;
 * POSPowerEventResponse wraps it beside a status update response.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPower.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
    public class DirectIOEventResponse
    {
        private int eventID;
        private DirectIOData directIOData;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DirectIOData DirectIOData
        {
            get { return this.directIOData; }
            set { this.directIOData = value; }
        }
    }
}
