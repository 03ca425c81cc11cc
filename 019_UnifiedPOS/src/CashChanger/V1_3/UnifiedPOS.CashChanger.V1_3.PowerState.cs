using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// Unknown is 0, so an unset PowerState reads as unknown.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum PowerState {
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Online = 1,
		[EnumMember]
		Off = 2,
		[EnumMember]
		Offline = 3,
		[EnumMember]
		OffOffline = 4,
	}
}
