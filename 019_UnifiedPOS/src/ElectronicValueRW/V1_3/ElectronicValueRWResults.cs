namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_UpdateDataData
    /// <summary>
    /// Data and Obj returned by UpdateData.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class UpdateDataData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_UpdateDataData

    // TAG_BEGIN_AccessDataData
    /// <summary>
    /// Data and Obj returned by AccessData.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class AccessDataData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_AccessDataData

    // TAG_BEGIN_ActivateEVServiceData
    /// <summary>
    /// Data and Obj returned by ActivateEVService.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class ActivateEVServiceData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_ActivateEVServiceData

    // TAG_BEGIN_CloseDailyEVServiceData
    /// <summary>
    /// Data and Obj returned by CloseDailyEVService.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class CloseDailyEVServiceData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_CloseDailyEVServiceData

    // TAG_BEGIN_DeactivateEVServiceData
    /// <summary>
    /// Data and Obj returned by DeactivateEVService.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class DeactivateEVServiceData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_DeactivateEVServiceData

    // TAG_BEGIN_OpenDailyEVServiceData
    /// <summary>
    /// Data and Obj returned by OpenDailyEVService.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class OpenDailyEVServiceData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_OpenDailyEVServiceData
}
