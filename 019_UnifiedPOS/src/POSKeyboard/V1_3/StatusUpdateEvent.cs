/*
 * Carries a status change as a data contract: source, event ID, time stamp and an integer status.
 * Status is a raw int, so any value passes through unchecked, and its zero default cannot be told
 * apart from an explicit zero.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class StatusUpdateEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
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
