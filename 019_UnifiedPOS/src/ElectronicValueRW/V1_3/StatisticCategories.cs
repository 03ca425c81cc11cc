/*
 * Defines statistic category strings; Manufacturer and Upos are two-character prefixes that end in
 * an underscore.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    // TAG_BEGIN_StatisticCategories
    public class StatisticCategories
    {
        public const string All = "";

        public const string Manufacturer = "M_";

        public const string Upos = "U_";
    }
    // TAG_END_StatisticCategories
}
