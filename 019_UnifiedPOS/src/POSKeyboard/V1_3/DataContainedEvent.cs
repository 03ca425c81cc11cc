/*
 * Carries one data-contained event as a data contract: the serializer writes every property marked
 * DataMember, so these five values are what crosses the wire. Each property only reads or writes
 * its backing field, with no checks, so unset members keep their defaults: null for Source and
 * Parameters, zero for the integers, and DateTime.MinValue for TimeStamp.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class DataContainedEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private int status;
        private ParameterList parameters;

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
        [DataMember]
        public ParameterList Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }
    }
}
