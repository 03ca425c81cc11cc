/*
 * Same three constants, zero to two, as POSKeyboard's BinaryConversion, kept separately here.
 */
using System.ServiceModel;

namespace UnifiedPOS.POSPower.V1_3
{
    public class BinaryConversion
    {
        public const int BC_NONE = 0;
        public const int BC_NIBBLE = 1;
        public const int BC_DECIMAL = 2;
    }
}
