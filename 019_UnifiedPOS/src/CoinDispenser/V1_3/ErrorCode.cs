/*
 * Lists the error codes that a fault can report. Renaming a member breaks existing peers, while
 * reordering members only changes numeric values that are never sent. The DataContractSerializer
 * refuses to write a value that matches none of these members.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.CoinDispenser.V1_3
{
    /// <summary>
    /// UPOS error codes carried by UposException; sent by name.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/")]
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
        [EnumMember]
        Timeout,
    }
}
