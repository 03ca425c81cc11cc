/*
 * Reply to a data event: an EventID plus two flags, one asking that DataEventEnabled be set again
 * and one asking that the input properties be cleared. Both flags default to false, so a reply
 * with only EventID filled asks for neither.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class DataContainedEventData
   {
      private int eventID;
      private bool setDataEventEnabled;
      private bool callClearInputProperties;
      [System.Runtime.Serialization.DataMember]
      public int EventID
      {
         get => eventID;
         set => eventID = value;
      }
      [System.Runtime.Serialization.DataMember]
      public bool SetDataEventEnabled
      {
         get => setDataEventEnabled;
         set => setDataEventEnabled = value;
      }
      [System.Runtime.Serialization.DataMember]
      public bool CallClearInputProperties
      {
         get => callClearInputProperties;
         set => callClearInputProperties = value;
      }
   }
}
