using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Fill state of the daily log; cast by number from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum DealingLogStatus {
		[EnumMember]
		Ok = 1,
		[EnumMember]
		NearFull = 2,
		[EnumMember]
		Full = 3,
	}
}
