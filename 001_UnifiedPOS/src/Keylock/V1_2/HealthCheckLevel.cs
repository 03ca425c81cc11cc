/*
 * Three health check levels that the Keylock contract's CheckHealth operation takes as its Level
 * argument, sent by member name.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Keylock.V1_2
{
    #region HealthCheckLevel Enumerations

    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum HealthCheckLevel
    {
      [EnumMember]  External,
      [EnumMember]  Interactive,
      [EnumMember]  Internal,
    }

    #endregion
}
