namespace UnifiedPOS.Gate.V1_3
{
   /// <summary>
   /// Error details of a fault: the UnifiedPOS ErrorCode and the device's ErrorCodeExtended.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Gate/")]
   public class UposException
   {
      private ErrorCode errorCode;
      private int errorCodeExtended;
      [System.Runtime.Serialization.DataMember]
      public ErrorCode ErrorCode
      {
         get => errorCode;
         set => errorCode = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int ErrorCodeExtended
      {
         get => errorCodeExtended;
         set => errorCodeExtended = value;
      }
   }
}
