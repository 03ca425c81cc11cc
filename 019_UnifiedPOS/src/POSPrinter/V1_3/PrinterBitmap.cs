/*
 * Bitmap alignment constants. The first three equal PrinterBarCode's -1 to -3, and -11 exists only
 * here.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class PrinterBitmap
    {
        public const Int32 PTR_BM_LEFT = -1;
        public const Int32 PTR_BM_CENTER = -2;
        public const Int32 PTR_BM_RIGHT = -3;
        public const Int32 PTR_BM_ASIS = -11;
    }
}
