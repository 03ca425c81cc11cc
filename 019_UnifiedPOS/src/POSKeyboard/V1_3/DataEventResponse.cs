using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    /// <summary>
    /// Reply to a DataEvent; only EventID is carried back.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
    public class DataEventResponse
    {
        private int eventID;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
    }
}
