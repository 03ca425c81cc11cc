using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Result of CompareFirmwareVersion; cast by number from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum CompareFirmwareResult {
		[EnumMember]
		Different = 4,
		[EnumMember]
		Newer = 3,
		[EnumMember]
		Older = 1,
		[EnumMember]
		Same = 2,
		[EnumMember]
		Unknown = 5,
	}
}
