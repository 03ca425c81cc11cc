/*
 * Holds three string constants; Manufacturer and Upos are two-character strings ending in an
 * underscore.
 */
using System.ServiceModel;

namespace UnifiedPOS.POSPower.V1_3
{
    public class StatisticCategories
    {
        public const string All = "";
        public const string Manufacturer = "M_";
        public const string Upos = "U_";
    }
}
