/*
 * Defines a single constant, 100, for a full paper cut.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class PrinterCutPaper
    {
        public const Int32 PTR_CP_FULLCUT = 100;
    }
}
