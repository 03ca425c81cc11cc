/*
 * Holds one constant, -1, meaning an unbounded wait for timeouts.
 */
namespace UnifiedPOS.ToneIndicator.V1_3
{
	public class Wait
	{
		///<summary>Wait forever</summary>
		public const int FOREVER = -1;

	}
}
