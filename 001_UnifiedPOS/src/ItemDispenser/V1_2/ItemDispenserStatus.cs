/*
 * Four dispenser states sent as data contract values; each member travels by its name, so renaming
 * one changes the wire form.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.ItemDispenser.V1_2
{
    #region ItemDispenserStatus Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum ItemDispenserStatus
    {
        [EnumMember]
        Ok,
        [EnumMember]
        Empty,
        [EnumMember]
        NearEmpty,
        [EnumMember]
        Jam,
    }

    #endregion
}
