namespace UnifiedPOS.Gate.V1_3
{
   /// <summary>
   /// Version split into three ints; each part is compared as a separate number.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Gate/")]
   public class UposVersion
   {
      private int major;
      private int minor;
      private int build;
      [System.Runtime.Serialization.DataMember]
      public int Major
      {
         get => major;
         set => major = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int Minor
      {
         get => minor;
         set => minor = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int Build
      {
         get => build;
         set => build = value;
      }
   }
}
