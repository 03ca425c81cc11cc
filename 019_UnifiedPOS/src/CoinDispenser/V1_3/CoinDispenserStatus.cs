using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.CoinDispenser.V1_3
{
    /// <summary>
    /// Value of DispenserStatus: OK, or some coin slots empty, nearly empty or jammed.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/")]
    public enum CoinDispenserStatus
    {
        [EnumMember]
        Empty,
        [EnumMember]
        Jam,
        [EnumMember]
        NearEmpty,
        [EnumMember]
        OK,
    }
}
