/*
 * Gives the four device states GetState returns, serialized by member name, so renames or removals
 * change the contract clients see.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.CoinDispenser.V1_3
{
    /// <summary>
    /// Device state returned by GetState.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/")]
    public enum ControlState
    {
        [EnumMember]
        Busy,
        [EnumMember]
        Closed,
        [EnumMember]
        Error,
        [EnumMember]
        Idle,
    }
}
