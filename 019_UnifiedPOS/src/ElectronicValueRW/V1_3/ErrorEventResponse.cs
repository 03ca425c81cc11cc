/*
 * Answers an error event with its event ID and an ErrorResponse, the same member type that
 * ErrorEvent carries, serialized as a data contract.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_ErrorEventResponse
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]  
    public class ErrorEventResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorResponse ErrorResponse {get; set;}
    }
    // TAG_END_ErrorEventResponse
}
