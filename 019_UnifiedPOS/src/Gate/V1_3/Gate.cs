namespace UnifiedPOS.Gate.V1_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/Gate/")]
    public interface Gate {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapGateStatus", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapGateStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        bool GetCapGateStatus(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetGateStatus", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetGateStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.GateStatus GetGateStatus(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.PowerNotification GetPowerNotify(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, UnifiedPOS.Gate.V1_3.PowerNotification PowerNotify);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.PowerState GetPowerState(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.ControlState GetState(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/OpenGate", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/OpenGateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void OpenGate(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/WaitForGateClose", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/WaitForGateCloseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void WaitForGateClose(string ConsumerID, int Timeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, UnifiedPOS.Gate.V1_3.HealthCheckLevel Level);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, UnifiedPOS.Gate.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, UnifiedPOS.Gate.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, UnifiedPOS.Gate.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.UposVersion GetWSPOSVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        UnifiedPOS.Gate.V1_3.GateEvent PollForUPOSEvent(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, UnifiedPOS.Gate.V1_3.GateEventResponse Response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Gate/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Gate/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Gate.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Gate/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
    }
}
