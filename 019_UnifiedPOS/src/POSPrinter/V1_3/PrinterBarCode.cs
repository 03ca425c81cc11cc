/*
 * Barcode alignment constants that use the negative values -1, -2 and -3.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class PrinterBarCode
    {
        public const Int32 PTR_BC_LEFT = -1;
        public const Int32 PTR_BC_CENTER = -2;
        public const Int32 PTR_BC_RIGHT = -3;
    }
}
