/*
 * Pairs an integer with an untyped object for direct I/O, serialized as a data contract and nested
 * inside DirectIOEventResponse.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_DirectIOData
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class DirectIOData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        /// <summary>
        /// Non-primitive values need to be known types to the serializer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_DirectIOData
}
