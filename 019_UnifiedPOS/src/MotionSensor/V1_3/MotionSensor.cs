namespace UnifiedPOS.MotionSensor.V1_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
    public interface MotionSensor {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetMotion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetMotionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        bool GetMotion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        int GetTimeout(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void SetTimeout(string ConsumerID, int Timeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.PowerNotification GetPowerNotify(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, UnifiedPOS.MotionSensor.V1_3.PowerNotification PowerNotify);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.PowerState GetPowerState(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.ControlState GetState(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/WaitForMotion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/WaitForMotionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void WaitForMotion(string ConsumerID, int Timeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, UnifiedPOS.MotionSensor.V1_3.HealthCheckLevel Level);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, UnifiedPOS.MotionSensor.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, UnifiedPOS.MotionSensor.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, UnifiedPOS.MotionSensor.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.UposVersion GetWSPOSVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        UnifiedPOS.MotionSensor.V1_3.MotionSensorEvent PollForUPOSEvent(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, UnifiedPOS.MotionSensor.V1_3.MotionSensorEventResponse Response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.MotionSensor.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
    }
}
