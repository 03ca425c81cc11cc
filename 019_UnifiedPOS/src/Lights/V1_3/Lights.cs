namespace UnifiedPOS.Lights.V1_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/Lights/")]
    public interface Lights {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapAlarm", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapAlarmResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        int GetCapAlarm(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapBlink", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapBlinkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        bool GetCapBlink(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapColor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapColorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        int GetCapColor(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetMaxLights", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetMaxLightsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        int GetMaxLights(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.PowerNotification GetPowerNotify(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, UnifiedPOS.Lights.V1_3.PowerNotification PowerNotify);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.PowerState GetPowerState(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.ControlState GetState(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/SwitchOff", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/SwitchOffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void SwitchOff(string ConsumerID, int LightNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/SwitchOn", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/SwitchOnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void SwitchOn(string ConsumerID, int LightNumber, int BlinkOnCycle, int BlinkOffCycle, int Color, int Alarm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, UnifiedPOS.Lights.V1_3.HealthCheckLevel Level);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, UnifiedPOS.Lights.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, UnifiedPOS.Lights.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, UnifiedPOS.Lights.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.UposVersion GetWSPOSVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        UnifiedPOS.Lights.V1_3.LightsEvent PollForUPOSEvent(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, UnifiedPOS.Lights.V1_3.LightsEventResponse Response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/Lights/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Lights/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.Lights.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Lights/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
    }
}
