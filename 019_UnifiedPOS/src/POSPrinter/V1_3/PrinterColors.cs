/*
 * Color capability bits as integer constants. The primary and six custom colors take bits 0 to 6,
 * cyan, magenta and yellow take bits 8 to 10, and full color takes the sign bit.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class PrinterColors
    {
        public const Int32 None = 0;
        public const Int32 PTR_COLOR_PRIMARY = 1;
        public const Int32 PTR_COLOR_CUSTOM1 = 2;
        public const Int32 PTR_COLOR_CUSTOM2 = 4;
        public const Int32 PTR_COLOR_CUSTOM3 = 8;
        public const Int32 PTR_COLOR_CUSTOM4 = 16;
        public const Int32 PTR_COLOR_CUSTOM5 = 32;
        public const Int32 PTR_COLOR_CUSTOM6 = 64;
        public const Int32 PTR_COLOR_CYAN = 256;
        public const Int32 PTR_COLOR_MAGENTA = 512;
        public const Int32 PTR_COLOR_YELLOW = 1024;
        /// <summary>
        /// Casting 0x80000000 to Int32 needs unchecked because it exceeds Int32.MaxValue, and the
        /// result is -2147483648.
        /// </summary>
        public const Int32 PTR_COLOR_FULL = unchecked((Int32)0x80000000);
    }
}
