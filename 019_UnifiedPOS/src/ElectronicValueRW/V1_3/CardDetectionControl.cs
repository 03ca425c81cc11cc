namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    // TAG_BEGIN_CardDetectionControl
    public class CardDetectionControl
    {
        /// <summary>
        /// Card Detection Control.
        /// </summary>
        public const int EVRW_CDC_RWCONTROL = ((int)(1));

        /// <summary>
        /// Value 2 hands card detection to the application; 1 leaves it with the reader/writer.
        /// </summary>
        public const int EVRW_CDC_APPLICATIONCONTROL = ((int)(2));
    }
    // TAG_END_CardDetectionControl
}
