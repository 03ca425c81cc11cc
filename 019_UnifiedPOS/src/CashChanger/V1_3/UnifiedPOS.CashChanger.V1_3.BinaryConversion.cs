/*
 * Three int constants, 0 through 2, that name binary conversion modes.
 */
namespace UnifiedPOS.CashChanger.V1_3 
{
	public class BinaryConversion {
		public const int BC_NONE = 0;
		public const int BC_NIBBLE = 1;
		public const int BC_DECIMAL = 2;
	}
}
