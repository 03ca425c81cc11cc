/*
 * Reports one change of device status, with its source, event ID and time stamp. The consumer
 * acknowledges it with a StatusUpdateEventResponse carrying the same EventID.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    /// <summary>
    /// Belt status update; Status is a UnifiedPOS status code such as 2001 (power online).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class StatusUpdateEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        /// <summary>
        /// Status is a plain int, not an enum, so codes outside any known list pass through
        /// unchecked, and the reader must cope with values it doesn't recognise.
        /// </summary>
        private int status;

        [DataMember]
        public string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }
        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DateTime TimeStamp
        {
            get { return this.timeStamp; }
            set { this.timeStamp = value; }
        }
        [DataMember]
        public int Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
    }
}
