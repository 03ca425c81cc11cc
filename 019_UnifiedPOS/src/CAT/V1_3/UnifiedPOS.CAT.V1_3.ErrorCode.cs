using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Error code of a fault or an ErrorEvent, numbered as the UnifiedPOS result codes and as the
	/// CATEvents ErrorCode, which the duplex pushers cast these values to.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum ErrorCode {
		[EnumMember]
		Busy = 113,
		[EnumMember]
		Claimed = 102,
		[EnumMember]
		Closed = 101,
		[EnumMember]
		Deprecated = 115,
		[EnumMember]
		Disabled = 105,
		[EnumMember]
		Exists = 110,
		[EnumMember]
		Extended = 114,
		[EnumMember]
		Failure = 111,
		[EnumMember]
		Illegal = 106,
		[EnumMember]
		NoExist = 109,
		[EnumMember]
		NoHardware = 107,
		[EnumMember]
		NoService = 104,
		[EnumMember]
		NotClaimed = 103,
		[EnumMember]
		Offline = 108,
		[EnumMember]
		Timeout = 112,
	}
}
