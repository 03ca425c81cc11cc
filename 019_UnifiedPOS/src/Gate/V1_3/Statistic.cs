/*
 * A named statistic whose value travels as a string, serialized as a data contract in the Gate
 * namespace.
 */
namespace UnifiedPOS.Gate.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Gate/")]
   public class Statistic
   {
      private string name;
      private string value;
      [System.Runtime.Serialization.DataMember]
      public string Name
      {
         get => name;
         set => name = value;
      }
      [System.Runtime.Serialization.DataMember]
      public string Value
      {
         get => this.value;
         // The field needs this. here because a bare value means the setter's incoming argument.
         set => this.value = value;
      }
   }
}
