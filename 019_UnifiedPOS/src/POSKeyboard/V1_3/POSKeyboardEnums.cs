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
		Disabled = 0,

		[EnumMember]
		Enabled = 1,
	}

	[DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
	public enum PowerReporting
	{
		[EnumMember]
		None = 0,

		[EnumMember]
		Standard = 1,

		[EnumMember]
		Advanced = 2,
	}

    /// <summary>
    /// Unknown is 0, so an unset PowerState field reads as unknown rather than online.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum PowerState
	{
		[EnumMember]
		Unknown = 0,

		[EnumMember]
		Online = 1,

		[EnumMember]
		Off = 2,

		[EnumMember]
		Offline = 3,

		[EnumMember]
		OffOffline = 4,
	}

    /// <summary>
    /// Numbered as the POSKeyboardEvents ErrorCode, member for member: the provider casts the
    /// events' values to this type when it returns a polled ErrorEvent.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum ErrorCode
	{
		[EnumMember]
		Closed = 0,

		[EnumMember]
		Claimed = 1,

		[EnumMember]
		NotClaimed = 2,

		[EnumMember]
		NoService = 3,

		[EnumMember]
		Disabled = 4,

		[EnumMember]
		Illegal = 5,

		[EnumMember]
		NoHardware = 6,

		[EnumMember]
		Offline = 7,

		[EnumMember]
		NoExist = 8,

		[EnumMember]
		Exists = 9,

		[EnumMember]
		Failure = 10,

		[EnumMember]
		Timeout = 11,

		[EnumMember]
		Busy = 12,

		[EnumMember]
		Extended = 13,

		[EnumMember]
		Deprecated = 14,
	}

    /// <summary>
    /// Numbered as the POSKeyboardEvents ErrorLocus, for the same cast.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum ErrorLocus
	{
		[EnumMember]
		Input = 0,

		[EnumMember]
		InputData = 1,

		[EnumMember]
		Output = 2,
	}

    /// <summary>
    /// Numbered as the POSKeyboardEvents ErrorResponse, for the same cast.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum ErrorResponse
	{
		[EnumMember]
		Retry = 0,

		[EnumMember]
		Clear = 1,

		[EnumMember]
		Continue = 2,
	}

    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum ControlState
	{
		[EnumMember]
		Closed = 0,

		[EnumMember]
		Idle = 1,

		[EnumMember]
		Busy = 2,

		[EnumMember]
		Error = 3,
	}

    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum HealthCheckLevel
	{
		[EnumMember]
		Internal = 0,

		[EnumMember]
		External = 1,

		[EnumMember]
		Interactive = 2,
	}

    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum CompareFirmwareResult
	{
		[EnumMember]
		Older = 0,

		[EnumMember]
		Same = 1,

		[EnumMember]
		Newer = 2,

		[EnumMember]
		Different = 3,

		[EnumMember]
		Unknown = 4,
	}

    /// <summary>
    /// Down reports key presses only; DownUp reports presses and releases.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum KeyboardEventType
	{
		[EnumMember]
		Down = 0,

		[EnumMember]
		DownUp = 1,
	}

    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public enum KeyEvent
	{
		[EnumMember]
		Down = 0,

		[EnumMember]
		Up = 1,
	}
}
