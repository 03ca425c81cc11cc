/*
 * Holds three distinct integer constants, zero to two, naming binary conversion modes.
 */
using System.ServiceModel;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    public class BinaryConversion
    {
        public const int BC_NONE = 0;
        public const int BC_NIBBLE = 1;
        public const int BC_DECIMAL = 2;
    }
}
