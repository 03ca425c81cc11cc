namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    // TAG_BEGIN_Wait
    public class Wait
    {
        /// <summary>
        ///  No Timeout, application program enter wait status.
        /// </summary>
        public const int FOREVER = ((int)(-1));
    }
    // TAG_END_Wait
}
