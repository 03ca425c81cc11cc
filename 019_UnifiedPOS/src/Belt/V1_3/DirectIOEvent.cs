/*
 * Carries one device-specific direct I/O event: its source, ID, time stamp, event number and two
 * payload slots. A consumer answers it with a DirectIOEventResponse bearing the same EventID, and
 * may return changed Data and Obj values in that response.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    /// <summary>
    /// Data contract for a direct I/O event of the belt.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class DirectIOEvent
    {
        private string source;
        private int eventID;
        /// <summary>
        /// An unset TimeStamp stays DateTime.MinValue and is still written out, because a
        /// DataMember emits default values unless it is told otherwise.
        /// </summary>
        private DateTime timeStamp;
        private int eventNumber;
        private int data;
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
