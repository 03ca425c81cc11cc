/*
 * Lists the five results CompareFirmwareVersion can return; each is an EnumMember, so its name is
 * what goes on the wire and renaming breaks clients.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.CoinDispenser.V1_3
{
    /// <summary>
    /// Result of CompareFirmwareVersion.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Different,
        [EnumMember]
        Newer,
        [EnumMember]
        Older,
        [EnumMember]
        Same,
        [EnumMember]
        Unknown,
    }
}
