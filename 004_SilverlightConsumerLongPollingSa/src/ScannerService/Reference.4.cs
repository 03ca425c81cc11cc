namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    using System.Runtime.Serialization;
    using System;
    
    
    // Left out of the build: HealthCheckLevel, DirectIOData and CompareFirmwareResult again, as a
    // reference to an OPOS-namespace service generated them. They only repeat the types of
    // ScannerService.cs and Reference.cs, whose nrf data contracts are the Scanner provider's.
#if REPEATED_DEFINITIONS
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HealthCheckLevel", Namespace="http://schemas.datacontract.org/2004/07/OPOS")]
    public enum HealthCheckLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interactive = 3,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectIOData", Namespace="http://schemas.datacontract.org/2004/07/OPOS")]
    public partial class DirectIOData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int DataField;
        
        private byte[] ObjectField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Object {
            get {
                return this.ObjectField;
            }
            set {
                this.ObjectField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompareFirmwareResult", Namespace="http://schemas.datacontract.org/2004/07/OPOS")]
    public enum CompareFirmwareResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OLD = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SAME = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEW = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNCOMPARABLE = 4,
    }
#endif
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/", ConfigurationName="ScannerService.Scanner")]
    public interface Scanner {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanData", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetScanData(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetScanData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataLabel", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataLabelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetScanDataLabel(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetScanDataLabel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataType", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetScanDataType(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetScanDataType(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginClaim(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState);
        
        void EndClaim(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginRelease(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndRelease(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginCheckHealth(string ConsumerID, HealthCheckLevel Level, System.AsyncCallback callback, object asyncState);
        
        void EndCheckHealth(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/ClearInput", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/ClearInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginClearInput(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndClearInput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/ClearInputProperties", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/ClearInputPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginClearInputProperties(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndClearInputProperties(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginDirectIO(string ConsumerID, int Command, int Data, object Obj, System.AsyncCallback callback, object asyncState);
        
        DirectIOData EndDirectIO(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginCompareFirmwareVersion(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState);
        
        CompareFirmwareResult EndCompareFirmwareVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginResetStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState);
        
        void EndResetStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginRetrieveStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState);
        
        string EndRetrieveStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginUpdateFirmware(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateFirmware(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginUpdateStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetWSPOSVersion(System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion EndGetWSPOSVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGenerateConsumerID(System.AsyncCallback callback, object asyncState);
        
        string EndGenerateConsumerID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginOpenSession(string ConsumerID, string EndpointAddress, System.AsyncCallback callback, object asyncState);
        
        void EndOpenSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginCloseSession(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndCloseSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetProviderSessionTimeout(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetProviderSessionTimeout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginKeepAlive(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndKeepAlive(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginOpenDevice(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndOpenDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginCloseDevice(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndCloseDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginPollForUPOSEvent(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEvent EndPollForUPOSEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginSetEventResponse(string ConsumerID, [System.ServiceModel.MessageParameterAttribute(Name="Response")] Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEventResponse EventResponse, System.AsyncCallback callback, object asyncState);
        
        void EndSetEventResponse(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetAutoDisable", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetAutoDisableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetAutoDisable(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetAutoDisable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetAutoDisable", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetAutoDisableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginSetAutoDisable(string ConsumerID, bool AutoDisable, System.AsyncCallback callback, object asyncState);
        
        void EndSetAutoDisable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapCompareFirmwareVersion(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapCompareFirmwareVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapPowerReporting(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.ScannerService.PowerReporting EndGetCapPowerReporting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapStatisticsReporting(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapStatisticsReporting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapUpdateFirmware(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapUpdateFirmware(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapUpdateStatistics(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapUpdateStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCheckHealthText(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetCheckHealthText(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetClaimed(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetClaimed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDataCount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDataCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDataCount(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetDataCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDataEventEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDataEventEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDataEventEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetDataEventEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDataEventEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDataEventEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginSetDataEventEnabled(string ConsumerID, bool DataEventEnabled, System.AsyncCallback callback, object asyncState);
        
        void EndSetDataEventEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetDeviceEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginSetDeviceEnabled(string ConsumerID, bool DeviceEnabled, System.AsyncCallback callback, object asyncState);
        
        void EndSetDeviceEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetFreezeEvents(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetFreezeEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginSetFreezeEvents(string ConsumerID, bool FreezeEvents, System.AsyncCallback callback, object asyncState);
        
        void EndSetFreezeEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPowerNotify(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.ScannerService.PowerNotification EndGetPowerNotify(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginSetPowerNotify(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.PowerNotification PowerNotify, System.AsyncCallback callback, object asyncState);
        
        void EndSetPowerNotify(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPowerState(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.ScannerService.PowerState EndGetPowerState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetState(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.ScannerService.ControlState EndGetState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceControlDescription(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetDeviceControlDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceControlVersion(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion EndGetDeviceControlVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceServiceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetDeviceServiceDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceServiceVersion(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion EndGetDeviceServiceVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPhysicalDeviceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetPhysicalDeviceDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPhysicalDeviceName(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetPhysicalDeviceName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDecodeData", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDecodeDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDecodeData(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetDecodeData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDecodeData", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDecodeDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name="UposException")]
        System.IAsyncResult BeginSetDecodeData(string ConsumerID, bool DecodeData, System.AsyncCallback callback, object asyncState);
        
        void EndSetDecodeData(System.IAsyncResult result);
    }
    
    public partial class ScannerClient : System.ServiceModel.ClientBase<Scanner>, Scanner {
        // Left out of the build: these 5 events repeat field-like events of ServiceReferences.ClientConfig.cs.
#if REPEATED_DEFINITIONS
        #region 事件
        public event System.EventHandler<GetPhysicalDeviceNameCompletedEventArgs> GetPhysicalDeviceNameCompleted;

        public event System.EventHandler<GetDecodeDataCompletedEventArgs> GetDecodeDataCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDecodeDataCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        #endregion
#endif
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetScanData(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScanData(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] Scanner.EndGetScanData(System.IAsyncResult result) {
            return base.Channel.EndGetScanData(result);
        }
        
        private System.IAsyncResult OnBeginGetScanData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetScanData(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetScanData(System.IAsyncResult result) {
            byte[] retVal = ((Scanner)(this)).EndGetScanData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScanDataCompleted(object state) {
            if ((this.GetScanDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetScanDataCompleted(this, new GetScanDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScanDataAsync(string ConsumerID) {
            this.GetScanDataAsync(ConsumerID, null);
        }
        
        public void GetScanDataAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetScanDataDelegate == null)) {
                this.onBeginGetScanDataDelegate = new BeginOperationDelegate(this.OnBeginGetScanData);
            }
            if ((this.onEndGetScanDataDelegate == null)) {
                this.onEndGetScanDataDelegate = new EndOperationDelegate(this.OnEndGetScanData);
            }
            if ((this.onGetScanDataCompletedDelegate == null)) {
                this.onGetScanDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScanDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetScanDataDelegate, new object[] {
                        ConsumerID}, this.onEndGetScanDataDelegate, this.onGetScanDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetScanDataLabel(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScanDataLabel(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] Scanner.EndGetScanDataLabel(System.IAsyncResult result) {
            return base.Channel.EndGetScanDataLabel(result);
        }
        
        private System.IAsyncResult OnBeginGetScanDataLabel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetScanDataLabel(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetScanDataLabel(System.IAsyncResult result) {
            byte[] retVal = ((Scanner)(this)).EndGetScanDataLabel(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScanDataLabelCompleted(object state) {
            if ((this.GetScanDataLabelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetScanDataLabelCompleted(this, new GetScanDataLabelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScanDataLabelAsync(string ConsumerID) {
            this.GetScanDataLabelAsync(ConsumerID, null);
        }
        
        public void GetScanDataLabelAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetScanDataLabelDelegate == null)) {
                this.onBeginGetScanDataLabelDelegate = new BeginOperationDelegate(this.OnBeginGetScanDataLabel);
            }
            if ((this.onEndGetScanDataLabelDelegate == null)) {
                this.onEndGetScanDataLabelDelegate = new EndOperationDelegate(this.OnEndGetScanDataLabel);
            }
            if ((this.onGetScanDataLabelCompletedDelegate == null)) {
                this.onGetScanDataLabelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScanDataLabelCompleted);
            }
            base.InvokeAsync(this.onBeginGetScanDataLabelDelegate, new object[] {
                        ConsumerID}, this.onEndGetScanDataLabelDelegate, this.onGetScanDataLabelCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetScanDataType(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScanDataType(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Scanner.EndGetScanDataType(System.IAsyncResult result) {
            return base.Channel.EndGetScanDataType(result);
        }
        
        private System.IAsyncResult OnBeginGetScanDataType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetScanDataType(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetScanDataType(System.IAsyncResult result) {
            int retVal = ((Scanner)(this)).EndGetScanDataType(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScanDataTypeCompleted(object state) {
            if ((this.GetScanDataTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetScanDataTypeCompleted(this, new GetScanDataTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScanDataTypeAsync(string ConsumerID) {
            this.GetScanDataTypeAsync(ConsumerID, null);
        }
        
        public void GetScanDataTypeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetScanDataTypeDelegate == null)) {
                this.onBeginGetScanDataTypeDelegate = new BeginOperationDelegate(this.OnBeginGetScanDataType);
            }
            if ((this.onEndGetScanDataTypeDelegate == null)) {
                this.onEndGetScanDataTypeDelegate = new EndOperationDelegate(this.OnEndGetScanDataType);
            }
            if ((this.onGetScanDataTypeCompletedDelegate == null)) {
                this.onGetScanDataTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScanDataTypeCompleted);
            }
            base.InvokeAsync(this.onBeginGetScanDataTypeDelegate, new object[] {
                        ConsumerID}, this.onEndGetScanDataTypeDelegate, this.onGetScanDataTypeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginClaim(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaim(ConsumerID, Timeout, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndClaim(System.IAsyncResult result) {
            base.Channel.EndClaim(result);
        }
        
        private System.IAsyncResult OnBeginClaim(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int Timeout = ((int)(inValues[1]));
            return ((Scanner)(this)).BeginClaim(ConsumerID, Timeout, callback, asyncState);
        }
        
        private object[] OnEndClaim(System.IAsyncResult result) {
            ((Scanner)(this)).EndClaim(result);
            return null;
        }
        
        private void OnClaimCompleted(object state) {
            if ((this.ClaimCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClaimCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClaimAsync(string ConsumerID, int Timeout) {
            this.ClaimAsync(ConsumerID, Timeout, null);
        }
        
        public void ClaimAsync(string ConsumerID, int Timeout, object userState) {
            if ((this.onBeginClaimDelegate == null)) {
                this.onBeginClaimDelegate = new BeginOperationDelegate(this.OnBeginClaim);
            }
            if ((this.onEndClaimDelegate == null)) {
                this.onEndClaimDelegate = new EndOperationDelegate(this.OnEndClaim);
            }
            if ((this.onClaimCompletedDelegate == null)) {
                this.onClaimCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClaimCompleted);
            }
            base.InvokeAsync(this.onBeginClaimDelegate, new object[] {
                        ConsumerID,
                        Timeout}, this.onEndClaimDelegate, this.onClaimCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginRelease(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRelease(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndRelease(System.IAsyncResult result) {
            base.Channel.EndRelease(result);
        }
        
        private System.IAsyncResult OnBeginRelease(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginRelease(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndRelease(System.IAsyncResult result) {
            ((Scanner)(this)).EndRelease(result);
            return null;
        }
        
        private void OnReleaseCompleted(object state) {
            if ((this.ReleaseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReleaseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReleaseAsync(string ConsumerID) {
            this.ReleaseAsync(ConsumerID, null);
        }
        
        public void ReleaseAsync(string ConsumerID, object userState) {
            if ((this.onBeginReleaseDelegate == null)) {
                this.onBeginReleaseDelegate = new BeginOperationDelegate(this.OnBeginRelease);
            }
            if ((this.onEndReleaseDelegate == null)) {
                this.onEndReleaseDelegate = new EndOperationDelegate(this.OnEndRelease);
            }
            if ((this.onReleaseCompletedDelegate == null)) {
                this.onReleaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReleaseCompleted);
            }
            base.InvokeAsync(this.onBeginReleaseDelegate, new object[] {
                        ConsumerID}, this.onEndReleaseDelegate, this.onReleaseCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginCheckHealth(string ConsumerID, HealthCheckLevel Level, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckHealth(ConsumerID, Level, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndCheckHealth(System.IAsyncResult result) {
            base.Channel.EndCheckHealth(result);
        }
        
        private System.IAsyncResult OnBeginCheckHealth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            HealthCheckLevel Level = ((HealthCheckLevel)(inValues[1]));
            return ((Scanner)(this)).BeginCheckHealth(ConsumerID, Level, callback, asyncState);
        }
        
        private object[] OnEndCheckHealth(System.IAsyncResult result) {
            ((Scanner)(this)).EndCheckHealth(result);
            return null;
        }
        
        private void OnCheckHealthCompleted(object state) {
            if ((this.CheckHealthCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CheckHealthCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckHealthAsync(string ConsumerID, HealthCheckLevel Level) {
            this.CheckHealthAsync(ConsumerID, Level, null);
        }
        
        public void CheckHealthAsync(string ConsumerID, HealthCheckLevel Level, object userState) {
            if ((this.onBeginCheckHealthDelegate == null)) {
                this.onBeginCheckHealthDelegate = new BeginOperationDelegate(this.OnBeginCheckHealth);
            }
            if ((this.onEndCheckHealthDelegate == null)) {
                this.onEndCheckHealthDelegate = new EndOperationDelegate(this.OnEndCheckHealth);
            }
            if ((this.onCheckHealthCompletedDelegate == null)) {
                this.onCheckHealthCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckHealthCompleted);
            }
            base.InvokeAsync(this.onBeginCheckHealthDelegate, new object[] {
                        ConsumerID,
                        Level}, this.onEndCheckHealthDelegate, this.onCheckHealthCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginClearInput(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearInput(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndClearInput(System.IAsyncResult result) {
            base.Channel.EndClearInput(result);
        }
        
        private System.IAsyncResult OnBeginClearInput(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginClearInput(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndClearInput(System.IAsyncResult result) {
            ((Scanner)(this)).EndClearInput(result);
            return null;
        }
        
        private void OnClearInputCompleted(object state) {
            if ((this.ClearInputCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClearInputCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearInputAsync(string ConsumerID) {
            this.ClearInputAsync(ConsumerID, null);
        }
        
        public void ClearInputAsync(string ConsumerID, object userState) {
            if ((this.onBeginClearInputDelegate == null)) {
                this.onBeginClearInputDelegate = new BeginOperationDelegate(this.OnBeginClearInput);
            }
            if ((this.onEndClearInputDelegate == null)) {
                this.onEndClearInputDelegate = new EndOperationDelegate(this.OnEndClearInput);
            }
            if ((this.onClearInputCompletedDelegate == null)) {
                this.onClearInputCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearInputCompleted);
            }
            base.InvokeAsync(this.onBeginClearInputDelegate, new object[] {
                        ConsumerID}, this.onEndClearInputDelegate, this.onClearInputCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginClearInputProperties(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearInputProperties(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndClearInputProperties(System.IAsyncResult result) {
            base.Channel.EndClearInputProperties(result);
        }
        
        private System.IAsyncResult OnBeginClearInputProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginClearInputProperties(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndClearInputProperties(System.IAsyncResult result) {
            ((Scanner)(this)).EndClearInputProperties(result);
            return null;
        }
        
        private void OnClearInputPropertiesCompleted(object state) {
            if ((this.ClearInputPropertiesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClearInputPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearInputPropertiesAsync(string ConsumerID) {
            this.ClearInputPropertiesAsync(ConsumerID, null);
        }
        
        public void ClearInputPropertiesAsync(string ConsumerID, object userState) {
            if ((this.onBeginClearInputPropertiesDelegate == null)) {
                this.onBeginClearInputPropertiesDelegate = new BeginOperationDelegate(this.OnBeginClearInputProperties);
            }
            if ((this.onEndClearInputPropertiesDelegate == null)) {
                this.onEndClearInputPropertiesDelegate = new EndOperationDelegate(this.OnEndClearInputProperties);
            }
            if ((this.onClearInputPropertiesCompletedDelegate == null)) {
                this.onClearInputPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearInputPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginClearInputPropertiesDelegate, new object[] {
                        ConsumerID}, this.onEndClearInputPropertiesDelegate, this.onClearInputPropertiesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginDirectIO(string ConsumerID, int Command, int Data, object Obj, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDirectIO(ConsumerID, Command, Data, Obj, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DirectIOData Scanner.EndDirectIO(System.IAsyncResult result) {
            return base.Channel.EndDirectIO(result);
        }
        
        private System.IAsyncResult OnBeginDirectIO(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int Command = ((int)(inValues[1]));
            int Data = ((int)(inValues[2]));
            object Obj = ((object)(inValues[3]));
            return ((Scanner)(this)).BeginDirectIO(ConsumerID, Command, Data, Obj, callback, asyncState);
        }
        
        private object[] OnEndDirectIO(System.IAsyncResult result) {
            DirectIOData retVal = ((Scanner)(this)).EndDirectIO(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDirectIOCompleted(object state) {
            if ((this.DirectIOCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DirectIOCompleted(this, new DirectIOCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DirectIOAsync(string ConsumerID, int Command, int Data, object Obj) {
            this.DirectIOAsync(ConsumerID, Command, Data, Obj, null);
        }
        
        public void DirectIOAsync(string ConsumerID, int Command, int Data, object Obj, object userState) {
            if ((this.onBeginDirectIODelegate == null)) {
                this.onBeginDirectIODelegate = new BeginOperationDelegate(this.OnBeginDirectIO);
            }
            if ((this.onEndDirectIODelegate == null)) {
                this.onEndDirectIODelegate = new EndOperationDelegate(this.OnEndDirectIO);
            }
            if ((this.onDirectIOCompletedDelegate == null)) {
                this.onDirectIOCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDirectIOCompleted);
            }
            base.InvokeAsync(this.onBeginDirectIODelegate, new object[] {
                        ConsumerID,
                        Command,
                        Data,
                        Obj}, this.onEndDirectIODelegate, this.onDirectIOCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginCompareFirmwareVersion(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCompareFirmwareVersion(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CompareFirmwareResult Scanner.EndCompareFirmwareVersion(System.IAsyncResult result) {
            return base.Channel.EndCompareFirmwareVersion(result);
        }
    }
}
