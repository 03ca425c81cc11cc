/*
 * Mirrors POSKeyboardEvent member for member: each event kind has a reply slot, and the caller
 * fills the slot that matches the polled event before passing this to SetEventResponse.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    /// <summary>
    /// Argument of SetEventResponse: the member matching the polled event is set.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class POSKeyboardEventResponse
    {
        /// <summary>
        /// The setters do not check anything, so nothing here stops more than one slot from being
        /// filled, or a slot of the wrong kind; keeping the reply matched to the event is up to the
        /// caller.
        /// </summary>
        private DataEventResponse dataEventResponse;
        private DataContainedEventResponse dataContainedEventResponse;
        private DirectIOEventResponse directIOEventResponse;
        private ErrorEventResponse errorEventResponse;
        private StatusUpdateEventResponse statusUpdateEventResponse;

        [DataMember]
        public DataEventResponse DataEventResponse
        {
            get { return this.dataEventResponse; }
            set { this.dataEventResponse = value; }
        }
        [DataMember]
        public DataContainedEventResponse DataContainedEventResponse
        {
            get { return this.dataContainedEventResponse; }
            set { this.dataContainedEventResponse = value; }
        }
        [DataMember]
        public DirectIOEventResponse DirectIOEventResponse
        {
            get { return this.directIOEventResponse; }
            set { this.directIOEventResponse = value; }
        }
        [DataMember]
        public ErrorEventResponse ErrorEventResponse
        {
            get { return this.errorEventResponse; }
            set { this.errorEventResponse = value; }
        }
        [DataMember]
        public StatusUpdateEventResponse StatusUpdateEventResponse
        {
            get { return this.statusUpdateEventResponse; }
            set { this.statusUpdateEventResponse = value; }
        }
    }
}
