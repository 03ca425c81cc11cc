/*
 * Five firmware comparison outcomes in the Lights namespace; the same members as the Keylock enum,
 * but a distinct type under a different contract namespace.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Lights.V1_2
{
    #region CompareFirmwareResult Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Lights/")]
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
