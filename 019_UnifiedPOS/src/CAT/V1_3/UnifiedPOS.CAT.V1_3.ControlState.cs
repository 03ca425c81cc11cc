using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Usage state of the device; cast by number from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum ControlState {
		[EnumMember]
		Busy = 3,
		[EnumMember]
		Closed = 1,
		[EnumMember]
		Error = 4,
		[EnumMember]
		Idle = 2,
	}
}
