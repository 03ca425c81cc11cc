namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Where the deposit stands: started, counting, ended (also before the first one), or jammed.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum CashDepositStatus
   {
      [System.Runtime.Serialization.EnumMember]
      Start = 0,
      [System.Runtime.Serialization.EnumMember]
      End = 1,
      [System.Runtime.Serialization.EnumMember]
      None = 2,
      [System.Runtime.Serialization.EnumMember]
      Count = 3,
      [System.Runtime.Serialization.EnumMember]
      Jam = 4,
   }
}
