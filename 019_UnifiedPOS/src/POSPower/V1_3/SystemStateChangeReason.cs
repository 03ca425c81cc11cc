using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPower.V1_3
{
    /// <summary>
    /// Why StandbyPOS or SuspendPOS is called: a request, or the answer to a standby or suspend event.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
    public enum SystemStateChangeReason
    {
        [EnumMember]
        Allow,
        [EnumMember]
        Deny,
        [EnumMember]
        Request,
    }
}
