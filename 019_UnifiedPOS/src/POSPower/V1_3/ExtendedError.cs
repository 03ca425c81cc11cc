/*
 * Same three distinct integer constants as the POSKeyboardEvents ExtendedError, declared
 * separately here.
 */
using System.ServiceModel;

namespace UnifiedPOS.POSPower.V1_3
{
    public class ExtendedError
    {
        public const int EFIRMWARE_BAD_FILE = 281;
        public const int ESTATS_ERROR = 280;
        public const int ESTATS_DEPENDENCY = 282;
    }
}
