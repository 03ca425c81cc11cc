/*
 * Four device control states returned by the Keylock contract's GetState operation; each member is
 * sent on the wire by its name.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Keylock.V1_2
{
    #region ControlState Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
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

    #endregion
}
