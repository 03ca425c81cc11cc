/*
 * Defines extended error codes as integer constants; the class holds no state.
 */
namespace UnifiedPOS.ElectronicJournalEvents.V1_3
{
    // TAG_BEGIN_ExtendedError
    public class ExtendedError
    {
        public const int EEJ_EXISTING = ((int)(201));

        public const int EEJ_MEDIUM_FULL = ((int)(202));

        public const int EEJ_MULTIPLE_MARKER = ((int)(203));

        public const int EEJ_UNINITIALIZED_MEDIUM = ((int)(204));

        public const int EEJ_CORRUPTED_MEDIUM = ((int)(205));

        public const int EEJ_UNKNOWN_DATAFORMAT = ((int)(206));

        public const int EEJ_NOT_ENOUGH_SPACE = ((int)(207));

        /// <summary>
        /// EEJ_MULTIPLE_MARKERS (208) and EEJ_MULTIPLE_MARKER (203) differ only by a final S but
        /// hold distinct values, so a comparison against one never matches the other.
        /// </summary>
        public const int EEJ_MULTIPLE_MARKERS = ((int)(208));

        public const int ESTATS_ERROR = ((int)(280));

        public const int EFIRMWARE_BAD_FILE = ((int)(281));

        public const int ESTATS_DEPENDENCY = ((int)(282));
    }
    // TAG_END_ExtendedError
}
