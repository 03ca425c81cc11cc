/*
 * Int constants for extended error codes under the CAT namespace. Because they are const fields,
 * their values are copied into callers at compile time, so changing one means every user must be
 * rebuilt.
 */
namespace UnifiedPOS.CAT.V1_3 
{
	public class ExtendedError {
		public const int ECAT_CENTERERROR = 1;
		public const int ECAT_COMMANDERROR = 90;
		public const int ECAT_COMMUNICATIONERROR = 92;
		public const int ECAT_DAILYLOGOVERFLOW = 200;
		public const int ECAT_DEFICIENT = 201;
		public const int EFIRMWARE_BAD_FILE = 281;
		public const int ECAT_OVERDEPOSIT = 202;
		public const int ECAT_RESET = 91;
		public const int ESTATS_ERROR = 280;
		public const int ESTATS_DEPENDENCY = 282;
	}
}
