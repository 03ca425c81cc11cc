/*
 * Error codes an ErrorEvent can carry, declared alphabetically and numbered 101 through 115
 * without gaps. Each member has EnumMember, so the data contract serializer writes it by name, and
 * renaming one changes the wire value.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CATEvents.V1_3 
{
	/// <summary>
	/// Error code of an ErrorEvent; same names and numbers as UnifiedPOS.CAT.V1_3.ErrorCode.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CATEvents/")]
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
