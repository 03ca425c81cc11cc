/*
 * Answers an output-complete event with its event ID only, serialized as a data contract; if the
 * element is missing, EventID deserializes as 0.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_OutputCompleteEventResponse
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class OutputCompleteEventResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}
    }
    // TAG_END_OutputCompleteEventResponse
}
