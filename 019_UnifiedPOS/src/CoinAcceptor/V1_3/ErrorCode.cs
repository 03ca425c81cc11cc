/*
 * Error codes numbered Closed 0 through Deprecated 14, with no gaps. Values are serialized by
 * EnumMember name, so the wire form survives renumbering but not renaming. The explicit numbers
 * matter only when casting to or from int.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Values of UposException.ErrorCode, in the order of the WS-POS schema.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum ErrorCode
   {
      /// <summary>
      /// Being 0, Closed is what the ErrorCode of a freshly constructed UposException holds, not a
      /// neutral no-error value.
      /// </summary>
      [System.Runtime.Serialization.EnumMember]
      Closed = 0,
      [System.Runtime.Serialization.EnumMember]
      Claimed = 1,
      [System.Runtime.Serialization.EnumMember]
      NotClaimed = 2,
      [System.Runtime.Serialization.EnumMember]
      NoService = 3,
      [System.Runtime.Serialization.EnumMember]
      Disabled = 4,
      [System.Runtime.Serialization.EnumMember]
      Illegal = 5,
      [System.Runtime.Serialization.EnumMember]
      NoHardware = 6,
      [System.Runtime.Serialization.EnumMember]
      Offline = 7,
      [System.Runtime.Serialization.EnumMember]
      NoExist = 8,
      [System.Runtime.Serialization.EnumMember]
      Exists = 9,
      [System.Runtime.Serialization.EnumMember]
      Failure = 10,
      [System.Runtime.Serialization.EnumMember]
      Timeout = 11,
      [System.Runtime.Serialization.EnumMember]
      Busy = 12,
      [System.Runtime.Serialization.EnumMember]
      Extended = 13,
      [System.Runtime.Serialization.EnumMember]
      Deprecated = 14,
   }
}
