/*
 * Answers a direct I/O event with its event ID and a nested DirectIOData, which serializes as a
 * child element and stays null when it is missing from the message.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_DirectIOEventResponse
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class DirectIOEventResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DirectIOData DirectIOData {get; set;}
    }
    // TAG_END_DirectIOEventResponse
}
