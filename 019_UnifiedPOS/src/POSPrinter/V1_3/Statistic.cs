/*
 * Defines a string name-value pair for one statistic and, separately, category prefix constants.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class Statistic
    {
        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public string Value { get; set; }
    }

    /// <summary>
    /// Categories are plain string constants, such as M_ for manufacturer and U_ for UPOS, rather
    /// than an enum.
    /// </summary>
    public class StatisticCategories
    {
        public const string All = "";
        public const string Manufacturer = "M_";
        public const string Upos = "U_";
    }
}
