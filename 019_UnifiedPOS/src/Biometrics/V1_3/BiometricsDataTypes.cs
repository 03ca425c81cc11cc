using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.Biometrics.V1_3
{
    /// <summary>
    /// Fault detail of every operation: the UnifiedPOS error code and its extended code.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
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
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/", ItemName = "Statistic")]
    public class StatisticList : System.Collections.Generic.List<Statistic>
    {
    }

    /// <summary>
    /// Named properties sent with a DataContainedEvent.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/", ItemName = "Parameter")]
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }

    /// <summary>
    /// Names of the properties a consumer wants sent with its data events.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/", ItemName = "PropertyName")]
    public class PropertyNameList : System.Collections.Generic.List<string>
    {
    }

    /// <summary>
    /// Names of the matching algorithms the device offers; Algorithm indexes it from 1.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/", ItemName = "Algorithm")]
    public class AlgorithmList : System.Collections.Generic.List<string>
    {
    }

    /// <summary>
    /// Indexes into the reference population of the records an Identify matched.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/", ItemName = "Index")]
    public class IdentifyList : System.Collections.Generic.List<int>
    {
    }

    /// <summary>
    /// Indexes into the reference population of the records an IdentifyMatch matched.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/", ItemName = "Index")]
    public class IdentifyMatchList : System.Collections.Generic.List<int>
    {
    }

    /// <summary>
    /// A population of reference records for Identify and IdentifyMatch.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/", ItemName = "BiometricsInformationRecord")]
    public class BiometricsInformationRecordList : System.Collections.Generic.List<BiometricsInformationRecord>
    {
    }

    /// <summary>
    /// A biometric information record (BIR): its header and its biometric data block.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class BiometricsInformationRecord
    {
        private UposVersion version;
        private int dataType;
        private BIRPurpose purpose;
        private int formatOwner;
        private int formatId;
        private SensorType sensorType;
        private DateTime createdTime;
        private int biometricDataBlockSize;
        private byte[] biometricDataBlock;

        [DataMember]
        public UposVersion Version
        {
            get { return this.version; }
            set { this.version = value; }
        }
        [DataMember]
        public int DataType
        {
            get { return this.dataType; }
            set { this.dataType = value; }
        }
        [DataMember]
        public BIRPurpose Purpose
        {
            get { return this.purpose; }
            set { this.purpose = value; }
        }
        [DataMember]
        public int FormatOwner
        {
            get { return this.formatOwner; }
            set { this.formatOwner = value; }
        }
        [DataMember]
        public int FormatId
        {
            get { return this.formatId; }
            set { this.formatId = value; }
        }
        [DataMember]
        public SensorType SensorType
        {
            get { return this.sensorType; }
            set { this.sensorType = value; }
        }
        [DataMember]
        public DateTime CreatedTime
        {
            get { return this.createdTime; }
            set { this.createdTime = value; }
        }
        [DataMember]
        public int BiometricDataBlockSize
        {
            get { return this.biometricDataBlockSize; }
            set { this.biometricDataBlockSize = value; }
        }
        [DataMember]
        public byte[] BiometricDataBlock
        {
            get { return this.biometricDataBlock; }
            set { this.biometricDataBlock = value; }
        }
    }

    /// <summary>
    /// Result of Verify and VerifyMatch: whether the sample matched, the false accept and false
    /// reject rates achieved, the adapted reference record and the payload stored with it. A new
    /// result already holds an empty AdaptedBIR, which the provider fills in place.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class BiometricsVerifyResult
    {
        private bool result;
        private int fARAchieved;
        private int fRRAchieved;
        private BiometricsInformationRecord adaptedBIR = new BiometricsInformationRecord();
        private byte[] payload;

        [DataMember]
        public bool Result
        {
            get { return this.result; }
            set { this.result = value; }
        }
        [DataMember]
        public int FARAchieved
        {
            get { return this.fARAchieved; }
            set { this.fARAchieved = value; }
        }
        [DataMember]
        public int FRRAchieved
        {
            get { return this.fRRAchieved; }
            set { this.fRRAchieved = value; }
        }
        [DataMember]
        public BiometricsInformationRecord AdaptedBIR
        {
            get { return this.adaptedBIR; }
            set { this.adaptedBIR = value; }
        }
        [DataMember]
        public byte[] Payload
        {
            get { return this.payload; }
            set { this.payload = value; }
        }
    }
}
