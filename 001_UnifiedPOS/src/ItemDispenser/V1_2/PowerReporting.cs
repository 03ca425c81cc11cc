/*
 * Three power reporting levels for the item dispenser contract; values cross the wire as names,
 * not as their implicit numbers.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.ItemDispenser.V1_2
{
    #region PowerReporting Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum PowerReporting
    {
        [EnumMember]
        Advanced,
        [EnumMember]
        None,
        [EnumMember]
        Standard,
    }

    #endregion
}
