using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Whether power state changes are reported; cast by number to and from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum PowerNotification {
		[EnumMember]
		Disabled = 0,
		[EnumMember]
		Enabled = 1,
	}
}
