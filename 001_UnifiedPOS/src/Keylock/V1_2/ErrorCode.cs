/*
 * Sixteen error codes in the Keylock data contract namespace, each marked for serialization by
 * name.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Keylock.V1_2
{
    #region ErrorCode Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum ErrorCode
    {
        [EnumMember]
        Busy,
        [EnumMember]
        Claimed,
        [EnumMember]
        Closed,
        [EnumMember]
        Deprecated,
        [EnumMember]
        Disabled,
        [EnumMember]
        Exists,
        [EnumMember]
        Extended,
        [EnumMember]
        Failure,
        [EnumMember]
        Illegal,
        [EnumMember]
        NoExist,
        [EnumMember]
        NoHardware,
        [EnumMember]
        NoService,
        [EnumMember]
        NotClaimed,
        [EnumMember]
        Offline,
        /// <summary>
        /// Members sit in alphabetical order, so Success has the underlying integer 14 and
        /// default(ErrorCode) is Busy; never assume zero means success.
        /// </summary>
        [EnumMember]
        Success,
        [EnumMember]
        Timeout,
    }

    #endregion
}
