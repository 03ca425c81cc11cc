namespace UnifiedPOS.ToneIndicator.V1_3
{
	/// <summary>
	/// These three codes must equal the SmartCardRW values of the same name, 280 to 282.
	/// </summary>
	public class ExtendedError
	{
		///<summary>Could not locate or load firmware file</summary>
		public const int EFIRMWARE_BAD_FILE = 281;
		///<summary>“StatsError”, respective of type of statistic was being processed</summary>
		public const int ESTATS_ERROR = 280;
		///<summary>“StatsDependency”</summary>
		public const int ESTATS_DEPENDENCY = 282;

	}
}
