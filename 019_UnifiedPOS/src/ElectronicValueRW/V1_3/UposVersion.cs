/*
 * Holds a version as three integers, Major, Minor and Build, serialized as a data contract;
 * missing elements deserialize as 0 because no member is marked required.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_UposVersion
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class UposVersion
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Major {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Minor {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Build {get; set;}
    }
    // TAG_END_UposVersion
}
