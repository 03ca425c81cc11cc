/*
 * Five outcomes of a Keylock firmware comparison, returned by CompareFirmwareVersion in the
 * Keylock service contract and serialized by member name.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Keylock.V1_2
{
    #region CompareFirmwareResult Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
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

    #endregion
}
