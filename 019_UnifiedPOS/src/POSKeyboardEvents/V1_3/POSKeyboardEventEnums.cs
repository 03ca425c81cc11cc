/*
 * Declares the error enums used by the POSKeyboardEvents contract. ErrorCode and ErrorLocus carry
 * the same member names and numbers as their POSKeyboard namesakes, so a numeric cast between the
 * two namespaces keeps its meaning.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboardEvents.V1_3
{
    /// <summary>
    /// Serialized by member name, so renaming a member changes the wire value even when its number
    /// stays the same.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/")]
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
		Deprecated = 14
	}

    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/")]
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
    /// The consumer's answer to an ErrorEvent; numbered as the POSKeyboard ErrorResponse.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/")]
    public enum ErrorResponse
	{
		[EnumMember]
		Retry = 0,

		[EnumMember]
		Clear = 1,

		[EnumMember]
		Continue = 2,
	}
}
