/*
 * Power reporting levels as a data contract; each value serializes under its own name, so renaming
 * a member changes what clients receive.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPower.V1_3
{
    /// <summary>
    /// Power reporting capability (CapPowerReporting).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
    public enum PowerReporting
    {
        [EnumMember]
        Advanced,
        [EnumMember]
        None,
        [EnumMember]
        Standard,
    }
}
