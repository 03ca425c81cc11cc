/*
 * Five power states serialized by name; their underlying integers run 0 to 4 in declaration order,
 * so reordering changes casts but not messages.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.ItemDispenser.V1_2
{
    #region PowerState Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum PowerState
    {
        [EnumMember]
        Off,
        [EnumMember]
        Offline,
        [EnumMember]
        OffOffline,
        [EnumMember]
        Online,
        [EnumMember]
        Unknown,
    }

    #endregion
}
