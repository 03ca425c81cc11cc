namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Three levels, Internal 0 to Interactive 2, sent by EnumMember name. An unset value reads as
   /// Internal.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum HealthCheckLevel
   {
      [System.Runtime.Serialization.EnumMember]
      Internal = 0,
      [System.Runtime.Serialization.EnumMember]
      External = 1,
      [System.Runtime.Serialization.EnumMember]
      Interactive = 2,
   }
}
