using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	/// <summary>
	/// State of the device control; Closed is 0, so an unset value reads as closed.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public enum ControlState {
		[EnumMember]
		Closed = 0,
		[EnumMember]
		Idle = 1,
		[EnumMember]
		Busy = 2,
		[EnumMember]
		Error = 3,
	}
}
