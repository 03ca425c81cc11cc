namespace UnifiedPOS.ToneIndicator.V1_3
{
	/// <summary>
	/// The values act as name prefixes. All is empty, so it puts no restriction on a statistic
	/// name.
	/// </summary>
	public class StatisticCategories
	{
		///<summary>All statistics</summary>
		public const string All = "";
		///<summary>Refers to the vendor defined statistics</summary>
		public const string Manufacturer = "M_";
		///<summary>Refers to the statistic properties defined in this specification</summary>
		public const string Upos = "U_";

	}
}
