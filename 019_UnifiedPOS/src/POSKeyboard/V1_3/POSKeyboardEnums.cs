using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    /// <summary>
    /// Only members tagged EnumMember serialize. An unlisted numeric value fails to serialize
    /// rather than passing through.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum PowerNotification
	{
		[EnumMember]
		PN_DISABLED = 0,

		[EnumMember]
		PN_ENABLED = 1,
	}

	[DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
	public enum PowerReporting
	{
		[EnumMember]
		PR_NONE = 0,

		[EnumMember]
		PR_STANDARD = 1,

		[EnumMember]
		PR_ADVANCED = 2,
	}

    /// <summary>
    /// PS_UNKNOWN is 0, so an unset PowerState field reads as unknown rather than online.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum PowerState
	{
		[EnumMember]
		PS_UNKNOWN = 0,

		[EnumMember]
		PS_ONLINE = 1,

		[EnumMember]
		PS_OFF = 2,

		[EnumMember]
		PS_OFFLINE = 3,

		[EnumMember]
		PS_OFF_OFFLINE = 4,
	}
}
