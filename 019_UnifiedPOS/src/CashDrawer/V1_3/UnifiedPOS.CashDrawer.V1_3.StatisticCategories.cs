/*
 * Statistic category strings, held as compile-time constants that are inlined into callers.
 */
namespace UnifiedPOS.CashDrawer.V1_3 
{
	public class StatisticCategories {
		public const string All = "";
		public const string Manufacturer = "M_";
		public const string Upos = "U_";
	}
}
