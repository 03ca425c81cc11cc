using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	/// <summary>
	/// Result of CompareFirmwareVersion: the given firmware against the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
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
