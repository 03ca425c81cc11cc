/*
 * Five power states numbered 0 to 4 and exchanged by EnumMember name. OffOffline is a member of
 * its own rather than a flag combination: the enum has no Flags attribute, and Off | Offline is 2
 * | 3 = 3, which is Offline.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Unknown is 0, so an unset PowerState reads as unknown.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum PowerState
   {
      [System.Runtime.Serialization.EnumMember]
      Unknown = 0,
      [System.Runtime.Serialization.EnumMember]
      Online = 1,
      [System.Runtime.Serialization.EnumMember]
      Off = 2,
      [System.Runtime.Serialization.EnumMember]
      Offline = 3,
      [System.Runtime.Serialization.EnumMember]
      OffOffline = 4,
   }
}
