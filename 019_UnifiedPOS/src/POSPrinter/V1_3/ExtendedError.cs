/*
 * Lists extended error codes as integer constants: printer station faults from 201 to 216, then
 * statistics and firmware faults from 280 to 282.
 */
using System;

namespace UnifiedPOS.POSPrinter.V1_3
{
    public class ExtendedError
    {
        /// <summary>
        /// Codes 202 to 204 are "empty" for journal, receipt and slip. From 208 on they come in
        /// threes per station in that same order: cartridge removed, cartridge empty, head
        /// cleaning.
        /// </summary>
        public const Int32 EPTR_COVER_OPEN = 201;
        public const Int32 EPTR_JRN_EMPTY = 202;
        public const Int32 EPTR_REC_EMPTY = 203;
        public const Int32 EPTR_SLP_EMPTY = 204;
        public const Int32 EPTR_SLP_FORM = 205;
        public const Int32 EPTR_TOOBIG = 206;
        public const Int32 EPTR_BADFORMAT = 207;
        public const Int32 EPTR_JRN_CARTRIDGE_REMOVED = 208;
        public const Int32 EPTR_JRN_CARTRIDGE_EMPTY = 209;
        public const Int32 EPTR_JRN_HEAD_CLEANING = 210;
        public const Int32 EPTR_REC_CARTRIDGE_REMOVED = 211;
        public const Int32 EPTR_REC_CARTRIDGE_EMPTY = 212;
        public const Int32 EPTR_REC_HEAD_CLEANING = 213;
        public const Int32 EPTR_SLP_CARTRIDGE_REMOVED = 214;
        public const Int32 EPTR_SLP_CARTRIDGE_EMPTY = 215;
        public const Int32 EPTR_SLP_HEAD_CLEANING = 216;
        /// <summary>
        /// Statistics and firmware codes start at 280, so this type uses no value from 217 to 279.
        /// </summary>
        public const Int32 ESTATS_ERROR = 280;
        public const Int32 EFIRMWARE_BAD_FILE = 281;
        public const Int32 ESTATS_DEPENDENCY = 282;
    }
}
