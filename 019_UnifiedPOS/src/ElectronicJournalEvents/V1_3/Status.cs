/*
 * Lists status codes as integer constants in three ranges: 1 to 6, then 2001 to 2004, then a group
 * from 2100 to 2205. The class holds no state.
 */
namespace UnifiedPOS.ElectronicJournalEvents.V1_3
{
    // TAG_BEGIN_ElectronicJournal
    public class Status
    {
        public const int EJ_SUE_MEDIUM_NEAR_FULL = ((int)(1));

        public const int EJ_SUE_MEDIUM_FULL = ((int)(2));

        public const int EJ_SUE_MEDIUM_REMOVED = ((int)(3));

        public const int EJ_SUE_MEDIUM_INSERTED = ((int)(4));

        public const int EJ_SUE_SUSPENDED = ((int)(5));

        public const int EL_SUE_IDLE = ((int)(6));

        public const int SUE_POWER_ONLINE = ((int)(2001));

        public const int SUE_POWER_OFF = ((int)(2002));

        public const int SUE_POWER_OFFLINE = ((int)(2003));

        public const int SUE_POWER_OFF_OFFLINE = ((int)(2004));

        public const int SUE_UF_COMPLETE = ((int)(2200));

        /// <summary>
        /// This constant is declared after SUE_UF_COMPLETE even though its value is lower, so
        /// declaration order does not follow numeric order; compare codes by value, not by
        /// position.
        /// </summary>
        public const int SUE_UF_PROGRESS = ((int)(2100));

        public const int SUE_UF_FAILED_DEV_OK = ((int)(2201));

        public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = ((int)(2202));

        public const int SUE_UF_FAILED_DEV_UNKNOWN = ((int)(2204));

        public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = ((int)(2205));

        /// <summary>
        /// 2203 falls between 2202 and 2204 in value although it is declared last.
        /// </summary>
        public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = ((int)(2203));
    }
    // TAG_END_ElectronicJournal
}
