/*
 * Declares the five outcomes CompareFirmwareVersion returns, with implicit values Different 0 to
 * Unknown 4, serialized by member name.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.ToneIndicator.V1_3
{
    /// <summary>
    /// Result of CompareFirmwareVersion.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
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
