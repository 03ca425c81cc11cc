/*
 * Data contracts for the MSREvents operations: three enums matching the MSR contract's enums name
 * for name and number for number, and the reply payloads for DirectIOEvent and DataContainedEvent.
 * They sit in the MSREvents XML namespace, so on the wire they are separate contracts from the MSR
 * ones. A numeric cast between the paired enums keeps the member name as well as the value.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.MSREvents.V1_3
{
    /// <summary>
    /// UnifiedPOS error codes, numbered as the MSR contract's ErrorCode.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSREvents/")]
    public enum ErrorCode
    {
        /// <summary>
        /// EnumMember makes the serializer write the member name, not the number, so renaming a
        /// member changes the wire value. A cast number with no member, such as 0, cannot be
        /// serialized.
        /// </summary>
        [EnumMember]
        Closed = 101,

        [EnumMember]
        Claimed = 102,

        [EnumMember]
        NotClaimed = 103,

        [EnumMember]
        NoService = 104,

        [EnumMember]
        Disabled = 105,

        [EnumMember]
        Illegal = 106,

        [EnumMember]
        NoHardware = 107,

        [EnumMember]
        Offline = 108,

        [EnumMember]
        NoExist = 109,

        [EnumMember]
        Exists = 110,

        [EnumMember]
        Failure = 111,

        [EnumMember]
        Timeout = 112,

        [EnumMember]
        Busy = 113,

        [EnumMember]
        Extended = 114,

        [EnumMember]
        Deprecated = 115,
    }

    /// <summary>
    /// Numbered as the MSR contract's ErrorLocus.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSREvents/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Output = 1,

        [EnumMember]
        Input = 2,

        [EnumMember]
        InputData = 3,
    }

    /// <summary>
    /// Numbered as the MSR contract's ErrorResponse.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSREvents/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Retry = 11,

        [EnumMember]
        Clear = 12,

        [EnumMember]
        ContinueInput = 13,
    }

    /// <summary>
    /// The consumer's answer to a DirectIOEvent.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSREvents/")]
    public class DirectIOData
    {
        private int data;
        /// <summary>
        /// Obj is typed object, so only types the serializer knows, such as primitives, or types
        /// declared as known types, can be returned here.
        /// </summary>
        private object obj;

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

    /// <summary>
    /// The consumer's answer to a DataContainedEvent.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSREvents/")]
    public class DataContainedEventData
    {
        /// <summary>
        /// Both flags default to false, so a new DataContainedEventData asks for neither action
        /// unless a flag is set.
        /// </summary>
        private bool callClearInputProperties;
        private bool setDataEventEnabled;

        [DataMember]
        public bool CallClearInputProperties
        {
            get { return this.callClearInputProperties; }
            set { this.callClearInputProperties = value; }
        }
        [DataMember]
        public bool SetDataEventEnabled
        {
            get { return this.setDataEventEnabled; }
            set { this.setDataEventEnabled = value; }
        }
    }

    /// <summary>
    /// Named properties sent with a DataContainedEvent.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSREvents/", ItemName = "Parameter")]
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }
}
