/*
 * Two-valued power notification setting for the item dispenser contract, serialized by member name
 * under its own namespace.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.ItemDispenser.V1_2
{
    #region PowerNotification Enumerations

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled,
        [EnumMember]
        Enabled,
    }

    #endregion
}
