/*
 * Same three int codes, 0 to 2, for the dispenser namespace.
 */
namespace UnifiedPOS.BillDispenser.V1_3
{
   public class BinaryConversion
   {
      public const int BC_NONE = 0;
      public const int BC_NIBBLE = 1;
      public const int BC_DECIMAL = 2;
   }
}
