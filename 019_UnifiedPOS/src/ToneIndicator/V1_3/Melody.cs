namespace UnifiedPOS.ToneIndicator.V1_3
{
	/// <summary>
	/// The leading number in each summary is the count of notes. TYPE5 has five notes, with E5 (659
	/// Hz) sounding twice. TONE_MT_NONE, which is 0, selects no melody.
	/// </summary>
	public class Melody
	{
		///<summary>None</summary>
		public const int TONE_MT_NONE = 0;
		///<summary>3 (E5, A5, B5) (659 Hz, 880 Hz, 988 Hz)</summary>
		public const int TONE_MT_TYPE1 = 1;
		///<summary>3 (C5, E5, G5) (523 Hz, 659 Hz, 784 Hz)</summary>
		public const int TONE_MT_TYPE2 = 2;
		///<summary>3 (G5, B5, D6) (784 Hz, 988 Hz, 1175 Hz)</summary>
		public const int TONE_MT_TYPE3 = 3;
		///<summary>3 (A5, C#6, E6) (880 Hz, 1109 Hz, 1319 Hz)</summary>
		public const int TONE_MT_TYPE4 = 4;
		///<summary>5 (E5, A5, B5, E5, G#5) (659 Hz, 880 Hz, 988 Hz, 659 Hz, 831 Hz)</summary>
		public const int TONE_MT_TYPE5 = 5;
	}
}
