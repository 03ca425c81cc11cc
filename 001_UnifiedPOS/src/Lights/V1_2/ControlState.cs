/*
 * Four control states in the Lights contract namespace; Busy is zero, so default(ControlState) is
 * Busy rather than Closed or Idle.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Lights.V1_2
{
    #region ControlState Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Lights/")]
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
