/*
 * Answers a data event with its event ID only, serialized as a data contract element named
 * EventID; a missing element deserializes as 0.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_DataEventResponse
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class DataEventResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}
    }
    // TAG_END_DataEventResponse
}
