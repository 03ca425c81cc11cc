/*
 * Category strings for statistics, held as compile-time constants.
 */
namespace UnifiedPOS.CAT.V1_3 
{
	public class StatisticCategories {
		public const string All = "";
		public const string Manufacturer = "M_";
		public const string Upos = "U_";
	}
}
