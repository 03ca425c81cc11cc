/*
 * Power notification setting read by GetPowerNotify and written by SetPowerNotify; a separate type
 * from the item dispenser enum.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Keylock.V1_2
{
    #region PowerNotification Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled,
        [EnumMember]
        Enabled,
    }

    #endregion
}
