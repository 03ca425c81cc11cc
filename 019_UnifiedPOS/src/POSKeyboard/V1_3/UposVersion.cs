/*
 * Carries a UnifiedPOS version as three integers. No DataMember sets an Order, so the serializer
 * writes them in alphabetical order: Build, then Major, then Minor. Nothing here bounds the
 * values, so any int is accepted.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    /// <summary>
    /// A UnifiedPOS version as major, minor and build numbers, for example 1.13.0.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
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
