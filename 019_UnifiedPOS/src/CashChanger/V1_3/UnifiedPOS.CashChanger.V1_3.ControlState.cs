/*
 * Serializable device control state: closed, or opened and then idle, busy or in error.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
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
