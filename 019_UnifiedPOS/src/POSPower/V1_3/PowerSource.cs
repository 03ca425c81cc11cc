using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPower.V1_3
{
    /// <summary>
    /// Source the POS terminal draws its power from (PowerSource).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
    public enum PowerSource
    {
        [EnumMember]
        AC,
        [EnumMember]
        Backup,
        [EnumMember]
        Battery,
        [EnumMember]
        NA,
    }
}
