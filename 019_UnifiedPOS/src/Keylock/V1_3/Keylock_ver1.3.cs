namespace UnifiedPOS.Keylock.V1_3 {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ErrorCode", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum ErrorCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_CLOSED = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_CLAIMED = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOTCLAIMED = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOSERVICE = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_DISABLED = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_ILLEGAL = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOHARDWARE = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_OFFLINE = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOEXIST = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_EXISTS = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_FAILURE = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_TIMEOUT = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_BUSY = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_EXTENDED = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_DEPRECATED = 14,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HealthCheckLevel", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum HealthCheckLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CH_INTERNAL = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CH_EXTERNAL = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CH_INTERACTIVE = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public interface Keylock {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.PowerNotification GetPowerNotify(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, UnifiedPOS.Keylock.V1_3.PowerNotification PowerNotify);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.PowerState GetPowerState(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.ControlState GetState(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapKeylockType", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapKeylockTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.KeylockType GetCapKeylockType(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetElectronicKeyValue", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetElectronicKeyValueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        byte[] GetElectronicKeyValue(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetKeyPosition", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetKeyPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        int GetKeyPosition(string ConsumerID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPositionCount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPositionCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        int GetPositionCount(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, UnifiedPOS.Keylock.V1_3.HealthCheckLevel Level);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, UnifiedPOS.Keylock.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, UnifiedPOS.Keylock.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, UnifiedPOS.Keylock.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/WaitForKeylockChange", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/WaitForKeylockChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void WaitForKeylockChange(string ConsumerID, int KeyPosition, int Timeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.UposVersion GetWSPOSVersion();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        UnifiedPOS.Keylock.V1_3.KeylockEvent PollForUPOSEvent(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, UnifiedPOS.Keylock.V1_3.KeylockEventResponse EventResponse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Keylock/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Keylock.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "KeylockType", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum KeylockType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LOCK_KT_STANDARD = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LOCK_KT_ELECTRONIC = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PowerNotification", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum PowerNotification : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PN_DISABLED = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PN_ENABLED = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PowerReporting", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum PowerReporting : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PR_NONE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PR_STANDARD = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PR_ADVANCED = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PowerState", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public enum PowerState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PS_UNKNOWN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PS_ONLINE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PS_OFF = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PS_OFFLINE = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PS_OFF_OFFLINE = 4,
    }
}
