using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Power reporting capability; cast by number from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum PowerReporting {
		[EnumMember]
		Advanced = 2,
		[EnumMember]
		None = 0,
		[EnumMember]
		Standard = 1,
	}
}
