/*
 * Names three character-set identifiers, 997 to 999, as integer constants.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class CharacterSet
    {
        public const Int32 PTR_CS_UNICODE = 997;
        public const Int32 PTR_CS_ASCII = 998;
        public const Int32 PTR_CS_ANSI = 999;
    }
}
