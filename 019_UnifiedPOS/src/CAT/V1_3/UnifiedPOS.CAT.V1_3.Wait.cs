/*
 * Holds one int constant, FOREVER, with the value -1.
 */
namespace UnifiedPOS.CAT.V1_3 
{
	public class Wait {
		public const int FOREVER = -1;
	}
}
