/*
 * Keylock kinds, Electronic or Standard, returned by GetCapKeylockType; Electronic is zero, so it
 * is the default value.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Keylock.V1_2
{
    #region KeylockType Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum KeylockType
    {
        [EnumMember]
        Electronic,
        [EnumMember]
        Standard,
    }
    #endregion

}
