namespace UnifiedPOS.SmartCardRWEvents.V1_3
{
	/// <summary>
	/// The values 280 to 282 match ToneIndicator's ExtendedError, and 201 to 204 are specific to
	/// this device. Changing a number breaks clients that compare against it.
	/// </summary>
	public class ExtendedError
	{
		///<summary>Could not locate or load firmware file</summary>
		public const int EFIRMWARE_BAD_FILE = 281;
		///<summary>“StatsError”, respective of type of statistic was being processed</summary>
		public const int ESTATS_ERROR = 280;
		///<summary>“StatsDependency”</summary>
		public const int ESTATS_DEPENDENCY = 282;
		///<summary>SmartCardRW specific</summary>
		public const int ESC_READ = 201;
		///<summary>SmartCardRW specific</summary>
		public const int ESC_WRITE = 202;
		///<summary>SmartCardRW specific</summary>
		public const int ESC_TORN = 203;
		///<summary>SmartCardRW specific</summary>
		public const int ESC_NO_CARD = 204;
	}
}
