/*
 * FOREVER is negative, so it stays apart from any zero or positive value.
 */
using System.ServiceModel;

namespace UnifiedPOS.POSPower.V1_3
{
    public class Wait
    {
        public const int FOREVER = -1;
    }
}
