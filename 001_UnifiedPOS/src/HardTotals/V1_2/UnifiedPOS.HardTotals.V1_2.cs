using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.HardTotals.V1_2
{
    /// <summary>The health check level of <see cref="IDevice.CheckHealth"/>.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum HealthCheckLevel
    {
        /// <summary>
        /// Each EnumMember has no Value, so the member name is what goes on the wire. Renaming a
        /// member breaks exchange with the service, while renumbering changes only local integer
        /// casts.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interactive = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 2,
    }

    /// <summary>Notification of power state changes.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum PowerNotification
    {
        /// <summary>
        /// Disabled is 0, so an uninitialised field of this type reads as Disabled.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 1,
    }

    /// <summary>Method of detection and reporting of power events.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum PowerReporting
    {
        /// <summary>
        /// Values follow alphabetical order, not any ranking. Advanced being 0 means a default
        /// field claims advanced reporting.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Advanced = 0,
        /// <summary>
        /// This value is for devices that can neither directly nor indirectly report
        /// external power status.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 2,
    }

    /// <summary>The condition of the power supply to the device.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum PowerState
    {
        /// <summary>
        /// Values are alphabetical and carry no ordering of power levels. Off is 0, so a default
        /// field reads as Off rather than Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OffOffline = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }
}
