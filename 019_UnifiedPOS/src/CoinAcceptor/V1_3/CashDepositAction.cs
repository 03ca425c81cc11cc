namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Argument of EndDeposit: what becomes of the deposited cash.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum CashDepositAction
   {
      [System.Runtime.Serialization.EnumMember]
      Change = 0,
      [System.Runtime.Serialization.EnumMember]
      NoChange = 1,
      [System.Runtime.Serialization.EnumMember]
      Repay = 2,
   }
}
