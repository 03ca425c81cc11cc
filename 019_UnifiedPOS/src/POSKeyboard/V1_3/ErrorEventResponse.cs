/*
 * Replies to an error event with the event ID it answers and an ErrorResponse value of the same
 * type that ErrorEvent carries, serialized as its two DataMember properties.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class ErrorEventResponse
    {
        private int eventID;
        private ErrorResponse errorResponse;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public ErrorResponse ErrorResponse
        {
            get { return this.errorResponse; }
            set { this.errorResponse = value; }
        }
    }
}
