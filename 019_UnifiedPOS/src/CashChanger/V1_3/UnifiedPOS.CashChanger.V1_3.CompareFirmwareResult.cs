/*
 * Outcome of a firmware comparison against the device: older, same, newer, merely different, or
 * unknown.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum CompareFirmwareResult {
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
}
