/*
 * Holds the value GetFullStatus returns. The data contract serializer writes the member name, so
 * the explicit numbers only fix the in-process values.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// How full the cash units are.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum CashChangerFullStatus
   {
      [System.Runtime.Serialization.EnumMember]
      OK = 0,
      [System.Runtime.Serialization.EnumMember]
      Full = 1,
      [System.Runtime.Serialization.EnumMember]
      NearFull = 2,
   }
}
