/*
 * Extended error codes as int constants; their values are distinct and not declared in numeric
 * order.
 */
namespace UnifiedPOS.BillDispenser.V1_3
{
   public class ExtendedError
   {
      public const int EFIRMWARE_BAD_FILE = 281;
      public const int OverDispense = 201;
      public const int ESTATS_ERROR = 280;
      public const int ESTATS_DEPENDENCY = 282;
   }
}
