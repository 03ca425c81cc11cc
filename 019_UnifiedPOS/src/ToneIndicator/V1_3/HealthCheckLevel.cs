using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.ToneIndicator.V1_3
{
    /// <summary>
    /// Level of the health check asked for by CheckHealth.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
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
