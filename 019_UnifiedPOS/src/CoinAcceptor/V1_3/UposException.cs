/*
 * Error payload made of an ErrorCode plus an int for extended detail. It is a DataContract class
 * that does not derive from System.Exception, so it travels as data and cannot be thrown.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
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
