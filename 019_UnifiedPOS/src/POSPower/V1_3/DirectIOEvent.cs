/*
 * Describes one direct I/O event for the power contract: source, ID and time stamp, then an event
 * number and a payload of an integer and an object. It is one of the two event kinds that
 * POSPowerEvent can hold.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPower.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
    public class DirectIOEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private int eventNumber;
        private int data;
        /// <summary>
        /// Untyped, so any non-primitive value must be a known type to the serializer, or writing
        /// the event fails.
        /// </summary>
        private object obj;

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
        public int EventNumber
        {
            get { return this.eventNumber; }
            set { this.eventNumber = value; }
        }
        [DataMember]
        public int Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        [DataMember]
        public object Obj
        {
            get { return this.obj; }
            set { this.obj = value; }
        }
    }
}
