/*
 * Wraps the result of one poll in five nullable members, one for each event kind. A reader decides
 * what happened by finding the non-null member and then answers through POSKeyboardEventResponse.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    /// <summary>
    /// Result of PollForUPOSEvent: the member of the event that happened is set.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class POSKeyboardEvent
    {
        /// <summary>
        /// Unset members stay null and are written as nil elements, so the serialized form always
        /// lists all five members.
        /// </summary>
        private DataEvent dataEvent;
        private DataContainedEvent dataContainedEvent;
        private DirectIOEvent directIOEvent;
        private ErrorEvent errorEvent;
        private StatusUpdateEvent statusUpdateEvent;

        [DataMember]
        public DataEvent DataEvent
        {
            get { return this.dataEvent; }
            set { this.dataEvent = value; }
        }
        [DataMember]
        public DataContainedEvent DataContainedEvent
        {
            get { return this.dataContainedEvent; }
            set { this.dataContainedEvent = value; }
        }
        [DataMember]
        public DirectIOEvent DirectIOEvent
        {
            get { return this.directIOEvent; }
            set { this.directIOEvent = value; }
        }
        [DataMember]
        public ErrorEvent ErrorEvent
        {
            get { return this.errorEvent; }
            set { this.errorEvent = value; }
        }
        [DataMember]
        public StatusUpdateEvent StatusUpdateEvent
        {
            get { return this.statusUpdateEvent; }
            set { this.statusUpdateEvent = value; }
        }
    }
}
