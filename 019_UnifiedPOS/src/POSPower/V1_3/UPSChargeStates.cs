/*
 * Four constants, each a different single bit, so no two values overlap.
 */
using System.ServiceModel;

namespace UnifiedPOS.POSPower.V1_3
{
    public class UPSChargeStates
    {
        public const int PWR_UPS_FULL = 1;
        public const int PWR_UPS_WARNING = 2;
        public const int PWR_UPS_LOW = 4;
        public const int PWR_UPS_CRITICAL = 8;
    }
}
