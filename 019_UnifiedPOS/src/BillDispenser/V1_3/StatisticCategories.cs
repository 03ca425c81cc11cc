/*
 * String prefixes for statistic categories, two of which end in an underscore.
 */
namespace UnifiedPOS.BillDispenser.V1_3
{
   public class StatisticCategories
   {
      public const string All = "";
      public const string Manufacturer = "M_";
      public const string Upos = "U_";
   }
}
