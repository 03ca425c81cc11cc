/*
 * Holds one statistic as a name and value pair, both strings, serialized as a data contract, so
 * every value, numeric or not, travels as text.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_Statistic
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class Statistic
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {get; set;}
    }
    // TAG_END_Statistic
}
