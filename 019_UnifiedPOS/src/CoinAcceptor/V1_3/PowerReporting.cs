namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Three values, None 0, Standard 1 and Advanced 2, serialized by EnumMember name. An unset
   /// value reads as None.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum PowerReporting
   {
      [System.Runtime.Serialization.EnumMember]
      None = 0,
      [System.Runtime.Serialization.EnumMember]
      Standard = 1,
      [System.Runtime.Serialization.EnumMember]
      Advanced = 2,
   }
}
