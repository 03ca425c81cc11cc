/*
 * Reports an error event as a data contract: the common source, event ID and timestamp, then
 * ErrorCode, an integer extended code, ErrorLocus and ErrorResponse.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System;
    using System.Runtime.Serialization;

    // TAG_BEGIN_ErrorEvent
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class ErrorEvent
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorCode ErrorCode {get; set;}

        /// <summary>
        /// Stored as a plain int, so ExtendedError constants fit here; nothing checks the value
        /// against them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCodeExtended {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorLocus ErrorLocus {get; set;}

        /// <summary>
        /// ErrorEventResponse carries this same ErrorResponse type back.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorResponse ErrorResponse {get; set;}
    }
    // TAG_END_ErrorEvent
}
