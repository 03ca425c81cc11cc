/*
 * Describes one direct I/O event as a data contract: where it came from, its ID and time, an event
 * number, and a payload of an integer plus an untyped object. The properties only wrap fields,
 * without validation.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class DirectIOEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private int eventNumber;
        private int data;
        /// <summary>
        /// Typed as object, so any non-primitive runtime value must be a known type to the
        /// serializer, or writing the event fails.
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
