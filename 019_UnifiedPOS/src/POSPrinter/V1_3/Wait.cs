/*
 * Defines FOREVER as -1, a timeout value meaning wait without limit.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class Wait
    {
        public const Int32 FOREVER = -1;
    }
}
