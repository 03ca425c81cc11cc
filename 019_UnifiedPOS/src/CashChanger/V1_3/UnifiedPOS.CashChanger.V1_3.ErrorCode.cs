using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// Values of UposException.ErrorCode, in the order of the WS-POS schema; the provider maps the
	/// device's error codes to them by name.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum ErrorCode {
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
}
