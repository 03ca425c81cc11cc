/*
 * Defines the enums and reply types that cross the wire in the ElectronicValueRWEvents contract.
 * ErrorEvent carries ErrorCode, ErrorLocus and ErrorResponse and returns an ErrorResponse,
 * DirectIOEvent returns DirectIOData, and DataContainedEvent takes a ParameterList and returns
 * DataContainedEventData. All of them use the ElectronicValueRWEvents data contract namespace, so
 * on the wire they are distinct from the like-named types of the ElectronicValueRW namespace.
 */
namespace UnifiedPOS.ElectronicValueRWEvents.V1_3
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    // TAG_BEGIN_ErrorCode
    /// <summary>
    /// UnifiedPOS error codes, numbered as the ElectronicValueRW contract's ErrorCode.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/")]
    public enum ErrorCode
    {
        /// <summary>
        /// With EnumMember and no Value, the serializer writes the member name, not the number, so
        /// renaming a member changes the wire form, while 101 matters only to casts in code.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 101,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Claimed = 102,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotClaimed = 103,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoService = 104,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 105,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Illegal = 106,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoHardware = 107,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 108,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoExist = 109,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exists = 110,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 111,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 112,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 113,

        /// <summary>
        /// ErrorEvent sends ErrorCodeExtended as a separate int beside this enum.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Extended = 114,

        /// <summary>
        /// An int cast to ErrorCode that matches none of these members, such as 116, cannot be
        /// serialized, and the call carrying it fails.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deprecated = 115,
    }
    // TAG_END_ErrorCode

    // TAG_BEGIN_ErrorLocus
    /// <summary>
    /// Numbered as the ElectronicValueRW contract's ErrorLocus.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/")]
    public enum ErrorLocus
    {
        /// <summary>
        /// The members start at 1, so a default ErrorLocus holds 0, which names no member and fails
        /// serialization the same way.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Output = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Input = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputData = 3,
    }
    // TAG_END_ErrorLocus

    // TAG_BEGIN_ErrorResponse
    /// <summary>
    /// Numbered as the ElectronicValueRW contract's ErrorResponse.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/")]
    public enum ErrorResponse
    {
        /// <summary>
        /// ErrorEvent both takes and returns an ErrorResponse, so the consumer's reply is drawn
        /// from these three names; a default value of 0 names none of them.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retry = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clear = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContinueInput = 13,
    }
    // TAG_END_ErrorResponse

    // TAG_BEGIN_DirectIOData
    /// <summary>
    /// The consumer's answer to a DirectIOEvent.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/")]
    public class DirectIOData
    {
        /// <summary>
        /// Obj is typed object, so whatever runtime type the consumer puts there must be one the
        /// serializer knows, or the reply fails.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_DirectIOData

    // TAG_BEGIN_DataContainedEventData
    /// <summary>
    /// The consumer's answer to a DataContainedEvent.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/")]
    public class DataContainedEventData
    {
        /// <summary>
        /// The three members mirror DataContainedEventResponse of the ElectronicValueRW namespace
        /// one for one, so EventID here carries the number of the event being answered.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallClearInputProperties {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetDataEventEnabled {get; set;}
    }
    // TAG_END_DataContainedEventData

    // TAG_BEGIN_ParameterList
    /// <summary>
    /// Named property values sent with a DataContainedEvent.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRWEvents/", ItemName="Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
    // TAG_END_ParameterList
}
