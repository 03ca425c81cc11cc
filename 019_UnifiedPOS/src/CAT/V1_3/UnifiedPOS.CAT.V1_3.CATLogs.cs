using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Daily log kinds (CapDailyLog, AccessDailyLog); cast by number to and from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum CATLogs {
		[EnumMember]
		None = 0,
		[EnumMember]
		Reporting = 1,
		[EnumMember]
		Settlement = 2,
		[EnumMember]
		ReportingSettlement = 3,
	}
}
