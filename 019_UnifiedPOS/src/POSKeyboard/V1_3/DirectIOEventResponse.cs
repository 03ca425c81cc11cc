/*
 * Answers a direct I/O event by pairing its event ID with a DirectIOData payload; that reference
 * stays null until set and is then serialized as nil.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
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
