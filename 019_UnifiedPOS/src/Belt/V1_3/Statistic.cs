/*
 * Holds one named statistic as a pair of strings. Numbers travel as text too, so a reader parses
 * Value itself, for example turning "42" into the integer 42.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class Statistic
    {
        private string name;
        private string value;

        [DataMember]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        [DataMember]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
