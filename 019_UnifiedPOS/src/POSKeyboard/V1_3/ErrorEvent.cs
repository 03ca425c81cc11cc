/*
 * Reports one error as a data contract: the source, event ID and time stamp shared with the other
 * event types, plus an error code, an extended integer code, a locus and a response. Every
 * property is a bare field accessor, so any combination of values is accepted.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class ErrorEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private ErrorCode errorCode;
        /// <summary>
        /// A plain int rather than a typed code, so it takes any integer value without conversion.
        /// </summary>
        private int errorCodeExtended;
        private ErrorLocus errorLocus;
        /// <summary>
        /// Holds the response chosen for the error; ErrorEventResponse carries the same type back
        /// together with the event ID.
        /// </summary>
        private ErrorResponse errorResponse;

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
        public ErrorCode ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }
        [DataMember]
        public int ErrorCodeExtended
        {
            get { return this.errorCodeExtended; }
            set { this.errorCodeExtended = value; }
        }
        [DataMember]
        public ErrorLocus ErrorLocus
        {
            get { return this.errorLocus; }
            set { this.errorLocus = value; }
        }
        [DataMember]
        public ErrorResponse ErrorResponse
        {
            get { return this.errorResponse; }
            set { this.errorResponse = value; }
        }
    }
}
