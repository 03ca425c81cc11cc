/*
 * Holds the three values of a data-contained event message as a data contract, each private field
 * exposed through a serialized get/set property with no checks.
 */
namespace UnifiedPOS.CoinAcceptorEvents.V1_3
{
   /// <summary>
   /// Same members as the CoinAcceptor type but a separate contract, since the namespace differs.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/")]
   public class DataContainedEventData
   {
      private int eventID;
      private bool setDataEventEnabled;
      private bool callClearInputProperties;
      /// <summary>
      /// DataMember without a Name serializes under the property name, so renaming EventID or the
      /// others changes the wire element and breaks peers.
      /// </summary>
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
