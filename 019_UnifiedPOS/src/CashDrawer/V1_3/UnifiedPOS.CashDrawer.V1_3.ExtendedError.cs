/*
 * Extended error constants for firmware and statistics, all in the 280s.
 */
namespace UnifiedPOS.CashDrawer.V1_3 
{
	public class ExtendedError {
		public const int EFIRMWARE_BAD_FILE = 281;
		public const int ESTATS_ERROR = 280;
		public const int ESTATS_DEPENDENCY = 282;
	}
}
