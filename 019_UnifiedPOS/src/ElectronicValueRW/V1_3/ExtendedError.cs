/*
 * Defines extended error codes as integer constants: EEVRW codes 201 to 210, then 280 to 282 for
 * ESTATS and EFIRMWARE. The class holds no state.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    // TAG_BEGIN_ExtendedError
    public class ExtendedError
    {
        public const int EEVRW_NOCARD = ((int)(201));

        public const int EEVRW_RELEASE = ((int)(202));

        public const int EEVRW_CENTERERROR = ((int)(203));

        public const int EEVRW_COMMANDERROR = ((int)(204));

        public const int EEVRW_RESET = ((int)(205));

        public const int EEVRW_COMMUNICATIONERROR = ((int)(206));

        public const int EEVRW_LOGOVERFLOW = ((int)(207));

        public const int EEVRW_DAILYLOGOVERFLOW = ((int)(208));

        public const int EEVRW_DEFICIENT = ((int)(209));

        public const int EEVRW_OVERDEPOSIT = ((int)(210));

        /// <summary>
        /// These three constants match the journal ExtendedError in both name and value, but 201 to
        /// 208 have different names there, so a code's meaning depends on which class it is read
        /// against.
        /// </summary>
        public const int ESTATS_ERROR = ((int)(280));

        public const int EFIRMWARE_BAD_FILE = ((int)(281));

        public const int ESTATS_DEPENDENCY = ((int)(282));
    }
    // TAG_END_ExtendedError
}
