/*
 * Defines the data contracts used by the BiometricsEvent calls: three enums for error reporting,
 * two reply classes the consumer returns, and ParameterList. ParameterList is a string-keyed
 * dictionary serialized as repeated Parameter entries. The enums are marked DataContract with
 * EnumMember on each value, so the serializer writes member names, not numbers, and renaming a
 * member changes the wire form.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.BiometricsEvents.V1_3
{
    /// <summary>
    /// UnifiedPOS error codes, numbered as the Biometrics contract's ErrorCode.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/")]
    public enum ErrorCode
    {
        /// <summary>
        /// Only members that carry EnumMember belong to the contract. A value without one, such as
        /// an integer cast outside this list, fails to serialize.
        /// </summary>
        [EnumMember]
        Closed = 0,

        [EnumMember]
        Claimed = 1,

        [EnumMember]
        NotClaimed = 2,

        [EnumMember]
        NoService = 3,

        [EnumMember]
        Disabled = 4,

        [EnumMember]
        Illegal = 5,

        [EnumMember]
        NoHardware = 6,

        [EnumMember]
        Offline = 7,

        [EnumMember]
        NoExist = 8,

        [EnumMember]
        Exists = 9,

        [EnumMember]
        Failure = 10,

        [EnumMember]
        Timeout = 11,

        [EnumMember]
        Busy = 12,

        /// <summary>
        /// ErrorEvent sends this alongside its separate int argument ErrorCodeExtended.
        /// </summary>
        [EnumMember]
        Extended = 13,

        [EnumMember]
        Deprecated = 14,
    }

    /// <summary>
    /// Numbered as the Biometrics contract's ErrorLocus.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/")]
    public enum ErrorLocus
    {
        /// <summary>
        /// Values start at 1 and zero is not a member, so default(ErrorLocus) cannot be serialized.
        /// </summary>
        [EnumMember]
        Output = 1,

        [EnumMember]
        Input = 2,

        [EnumMember]
        InputData = 3,
    }

    /// <summary>
    /// Numbered as the Biometrics contract's ErrorResponse.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/")]
    public enum ErrorResponse
    {
        /// <summary>
        /// Numbering here starts at 11. ErrorEvent uses these members both as an argument and as
        /// its return value.
        /// </summary>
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/")]
    public class DirectIOData
    {
        private int data;
        private object obj;

        [DataMember]
        public int Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        /// <summary>
        /// Typed object, so any runtime type the consumer puts here must be known to the
        /// DataContractSerializer, or the reply cannot be written.
        /// </summary>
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/")]
    public class DataContainedEventData
    {
        /// <summary>
        /// Both flags default to false, so a reply built with new DataContainedEventData() asks for
        /// neither action.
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
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/", ItemName = "Parameter")]
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }
}
