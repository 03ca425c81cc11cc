namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Two values, Disabled 0 and Enabled 1, written by name on the wire. An unset value reads as
   /// Disabled.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum PowerNotification
   {
      [System.Runtime.Serialization.EnumMember]
      Disabled = 0,
      [System.Runtime.Serialization.EnumMember]
      Enabled = 1,
   }
}
