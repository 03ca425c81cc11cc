namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Four control states, Closed 0 to Error 3, written by name on the wire. Closed, being 0, is
   /// also what an unset field holds.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum ControlState
   {
      [System.Runtime.Serialization.EnumMember]
      Closed = 0,
      [System.Runtime.Serialization.EnumMember]
      Idle = 1,
      [System.Runtime.Serialization.EnumMember]
      Busy = 2,
      [System.Runtime.Serialization.EnumMember]
      Error = 3,
   }
}
