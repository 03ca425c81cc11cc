/*
 * Holds three int codes, 0 to 2, naming binary conversion modes.
 */
namespace UnifiedPOS.BillAcceptor.V1_3
{
   public class BinaryConversion
   {
      public const int BC_NONE = 0;
      public const int BC_NIBBLE = 1;
      public const int BC_DECIMAL = 2;
   }
}
