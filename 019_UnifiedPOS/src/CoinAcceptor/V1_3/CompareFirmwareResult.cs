namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Five results numbered Older 0 to Unknown 4. With EnumMember the data contract serializer
   /// writes member names, so renaming a member changes the wire form, while the numbers matter
   /// only to int casts.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public enum CompareFirmwareResult
   {
      [System.Runtime.Serialization.EnumMember]
      Older = 0,
      [System.Runtime.Serialization.EnumMember]
      Same = 1,
      [System.Runtime.Serialization.EnumMember]
      Newer = 2,
      [System.Runtime.Serialization.EnumMember]
      Different = 3,
      [System.Runtime.Serialization.EnumMember]
      Unknown = 4,
   }
}
