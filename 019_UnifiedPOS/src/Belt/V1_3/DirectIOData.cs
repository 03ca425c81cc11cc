/*
 * Holds the Data number and the Obj object that a direct I/O exchange hands back. Obj is typed
 * object, so its runtime type must be one DataContractSerializer knows, or serialization fails.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    /// <summary>
    /// Direct I/O payload for the Belt namespace.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class DirectIOData
    {
        private int data;
        private object obj;

        [DataMember]
        public int Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        [DataMember]
        public object Obj
        {
            get { return this.obj; }
            set { this.obj = value; }
        }
    }
}
