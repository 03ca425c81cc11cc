/*
 * Ruled-line direction constants: none, horizontal and vertical, as 0, 1 and 2.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class PrinterLineDirection
    {
        public const Int32 None = 0;
        public const Int32 PTR_RL_HORIZONTAL = 1;
        public const Int32 PTR_RL_VERTICAL = 2;
    }
}
