/*
 * Defines card detection types as constants whose values 1, 2 and 4 are distinct single bits.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    // TAG_BEGIN_CardDetectionTypes
    public class CardDetectionTypes
    {
        public const int EVRW_CCS_ENTRY = ((int)(1));

        public const int EVRW_CCS_DETECT = ((int)(2));

        public const int EVRW_CCS_CAPTURE = ((int)(4));
    }
    // TAG_END_CardDetectionTypes
}
