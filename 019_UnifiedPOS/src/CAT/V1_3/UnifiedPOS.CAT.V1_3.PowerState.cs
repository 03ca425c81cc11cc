using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Power state of the device; cast by number from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum PowerState {
		[EnumMember]
		Off = 2002,
		[EnumMember]
		Offline = 2003,
		[EnumMember]
		OffOffline = 2004,
		[EnumMember]
		Online = 2001,
		[EnumMember]
		Unknown = 2000,
	}
}
