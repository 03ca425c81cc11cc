namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Whether a CashCount counts bills or coins.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum CashCountType
   {
      [System.Runtime.Serialization.EnumMember]
      Bill = 0,
      [System.Runtime.Serialization.EnumMember]
      Coin = 1,
   }
}
