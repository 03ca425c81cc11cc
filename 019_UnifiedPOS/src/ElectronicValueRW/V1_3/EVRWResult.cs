/*
 * Returns an integer and an untyped object as a data contract. It has the same shape as
 * DirectIOData but is a separate contract name, so the two do not deserialize as each other.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_EVRWResult
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class EVRWResult
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_EVRWResult
}
