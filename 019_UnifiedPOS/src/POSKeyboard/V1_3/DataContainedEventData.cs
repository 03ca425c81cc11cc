/*
 * Bundles an event ID with two flags for serialization, and only the three DataMember properties
 * are written. The bools default to false and EventID to zero, so a receiver cannot tell an unset
 * flag from one set to false.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class DataContainedEventData
    {
        private int eventID;
        private bool setDataEventEnabled;
        private bool callClearInputProperties;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public bool SetDataEventEnabled
        {
            get { return this.setDataEventEnabled; }
            set { this.setDataEventEnabled = value; }
        }
        [DataMember]
        public bool CallClearInputProperties
        {
            get { return this.callClearInputProperties; }
            set { this.callClearInputProperties = value; }
        }
    }
}
