/*
 * Page-mode capability bits are powers of two from 1 to 16, so they combine by OR. For example,
 * bitmap plus opaque is 17, and 0 is none.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class PageModeDescriptors
    {
        public const Int32 None = 0;
        public const Int32 PTR_PM_BITMAP = 1;
        public const Int32 PTR_PM_BARCODE = 2;
        public const Int32 PTR_PM_BM_ROTATE = 4;
        public const Int32 PTR_PM_BC_ROTATE = 8;
        public const Int32 PTR_PM_OPAQUE = 16;
    }
}
