/*
 * Cartridge states: 0 is OK, 1 to 8 are powers of two that can be combined, and unknown is 2 to
 * the 28th, clear of those bits.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class PrinterCartridgeSensors
    {
        public const Int32 PTR_CART_UNKNOWN = 268435456;
        public const Int32 PTR_CART_OK = 0;
        public const Int32 PTR_CART_REMOVED = 1;
        public const Int32 PTR_CART_EMPTY = 2;
        public const Int32 PTR_CART_NEAREND = 4;
        public const Int32 PTR_CART_CLEANING = 8;
    }
}
