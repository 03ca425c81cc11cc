using System;
using System.Linq;

namespace UnifiedPOS.POSPrinter.V1_3
{
    /// <summary>
    /// Rotations share the 0x0100 high byte; BARCODE and BITMAP are separate bits that can be ORed
    /// onto a rotation, e.g. 0x0101 | 0x1000 = 0x1101.
    /// </summary>
    public class PrintRotation
    {
        public const Int32 PTR_RP_NORMAL = 0x0001;       // 1
        public const Int32 PTR_RP_RIGHT90 = 0x0101;       // 257 Right by 90 degrees.
        public const Int32 PTR_RP_LEFT90 = 0x0102;       // 258 Left 90.
        public const Int32 PTR_RP_ROTATE180 = 0x0103;       // 259 Upside-down.
        public const Int32 PTR_RP_BARCODE = 0x1000;       // 4096 Barcode can be rotated separately from other (base) 
        public const Int32 PTR_RP_BITMAP = 0x2000;       // 8192 Bitmap can be rotated separately from other (base) 
    }
}
