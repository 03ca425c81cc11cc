/*
 * Int status codes in four numeric groups: fill states in the twenties, jam states in the
 * thirties, power states from 2001 to 2004, and SUE_UF codes from 2100 to 2205.
 */
namespace UnifiedPOS.BillAcceptorEvents.V1_3
{
   public class Status
   {
      public const int BACC_STATUS_FULL = 21;
      public const int BACC_STATUS_NEARFULL = 22;
      public const int BACC_STATUS_FULLOK = 23;
      public const int BACC_STATUS_JAM = 31;
      public const int BACC_STATUS_JAMOK = 32;
      public const int SUE_POWER_ONLINE = 2001;
      public const int SUE_POWER_OFF = 2002;
      public const int SUE_POWER_OFFLINE = 2003;
      public const int SUE_POWER_OFF_OFFLINE = 2004;
      public const int SUE_UF_COMPLETE = 2200;
      public const int SUE_UF_PROGRESS = 2100;
      public const int SUE_UF_FAILED_DEV_OK = 2201;
      public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;
      public const int SUE_UF_FAILED_DEV_UNKNOWN = 2204;
      public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;
      /// <summary>
      /// Declared after 2205 though its value is 2203; declaration order carries no meaning, and
      /// every value in this class is distinct.
      /// </summary>
      public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;
   }
}
