namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Argument of PauseDeposit: stop taking coins for now, or take them again.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum CashDepositPause
   {
      [System.Runtime.Serialization.EnumMember]
      Pause = 0,
      [System.Runtime.Serialization.EnumMember]
      Restart = 1,
   }
}
