/*
 * Holds a version as three independent integers: major, minor and build. Nothing here orders or
 * compares them, and each defaults to zero, so an unset instance reads as version 0.0.0.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPower.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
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
