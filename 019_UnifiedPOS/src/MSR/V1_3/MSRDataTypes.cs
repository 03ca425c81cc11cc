using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.MSR.V1_3
{
    /// <summary>
    /// Fault detail of every operation: the UnifiedPOS error code and its extended code.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/")]
    public class UposException
    {
        private ErrorCode errorCode;
        private int errorCodeExtended;

        [DataMember]
        public ErrorCode ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }
        [DataMember]
        public int ErrorCodeExtended
        {
            get { return this.errorCodeExtended; }
            set { this.errorCodeExtended = value; }
        }
    }

    /// <summary>
    /// A UnifiedPOS version as major, minor and build numbers, for example 1.13.0.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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

    /// <summary>
    /// Data and Obj returned by DirectIO, and sent back in a DirectIOEventResponse.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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

    /// <summary>
    /// One named statistic; Value is its text.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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

    /// <summary>
    /// Statistics named in ResetStatistics, RetrieveStatistics and UpdateStatistics.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/", ItemName = "Statistic")]
    public class StatisticList : System.Collections.Generic.List<Statistic>
    {
    }

    /// <summary>
    /// Named properties sent with a DataContainedEvent.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/", ItemName = "Parameter")]
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }

    /// <summary>
    /// Names of the properties a consumer wants sent with its data events.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/", ItemName = "PropertyName")]
    public class PropertyNameList : System.Collections.Generic.List<string>
    {
    }

    /// <summary>
    /// Card types the device can read.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/", ItemName = "CardType")]
    public class CardTypeList : System.Collections.Generic.List<string>
    {
    }

    /// <summary>
    /// Names of the card properties RetrieveCardProperty can return for the last card read.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MSR/", ItemName = "CardProperty")]
    public class CardPropertyList : System.Collections.Generic.List<string>
    {
    }
}
