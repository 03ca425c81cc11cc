/*
 * Holds one sentinel, -1, distinct from any zero or positive wait.
 */
namespace UnifiedPOS.BillDispenser.V1_3
{
   public class Wait
   {
      public const int FOREVER = -1;
   }
}
