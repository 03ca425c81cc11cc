/*
 * Carries a version as three integers so that peers compare it numerically: Major first, then
 * Minor, then Build. Compared as text, 1.9.0 would sort after 1.13.0; compared by parts, 9 is less
 * than 13 and puts it first.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    /// <summary>
    /// Version split into parts; for example 1, 13 and 0 stand for version 1.13.0.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class UposVersion
    {
        private int major;
        private int minor;
        private int build;

        [DataMember]
        public int Major
        {
            get { return this.major; }
            set { this.major = value; }
        }
        [DataMember]
        public int Minor
        {
            get { return this.minor; }
            set { this.minor = value; }
        }
        [DataMember]
        public int Build
        {
            get { return this.build; }
            set { this.build = value; }
        }
    }
}
