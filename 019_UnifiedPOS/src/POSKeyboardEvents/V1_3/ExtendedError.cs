/*
 * Names three integer constants; their values are distinct, so comparisons cannot confuse them.
 */
using System.ServiceModel;

namespace UnifiedPOS.POSKeyboardEvents.V1_3
{
    public class ExtendedError
    {
        public const int EFIRMWARE_BAD_FILE = 281;
        public const int ESTATS_ERROR = 280;
        public const int ESTATS_DEPENDENCY = 282;
    }
}
