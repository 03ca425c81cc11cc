using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.CoinDispenser.V1_3
{
    /// <summary>
    /// Level of the health check asked for by CheckHealth.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        External,
        [EnumMember]
        Interactive,
        [EnumMember]
        Internal,
    }
}
