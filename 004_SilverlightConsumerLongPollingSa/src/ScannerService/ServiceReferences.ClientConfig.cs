namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ScannerClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.ScannerService.Scanner>, Silverlight_ConsumerLongPollingSample.ScannerService.Scanner {
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetScanDataDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetScanDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetScanDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetScanDataLabelDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetScanDataLabelDelegate;
        
        private System.Threading.SendOrPostCallback onGetScanDataLabelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetScanDataTypeDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetScanDataTypeDelegate;
        
        private System.Threading.SendOrPostCallback onGetScanDataTypeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginClaimDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndClaimDelegate;
        
        private System.Threading.SendOrPostCallback onClaimCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginReleaseDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndReleaseDelegate;
        
        private System.Threading.SendOrPostCallback onReleaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginCheckHealthDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndCheckHealthDelegate;
        
        private System.Threading.SendOrPostCallback onCheckHealthCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginClearInputDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndClearInputDelegate;
        
        private System.Threading.SendOrPostCallback onClearInputCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginClearInputPropertiesDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndClearInputPropertiesDelegate;
        
        private System.Threading.SendOrPostCallback onClearInputPropertiesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginDirectIODelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndDirectIODelegate;
        
        private System.Threading.SendOrPostCallback onDirectIOCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginCompareFirmwareVersionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndCompareFirmwareVersionDelegate;
        
        private System.Threading.SendOrPostCallback onCompareFirmwareVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginResetStatisticsDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndResetStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onResetStatisticsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginRetrieveStatisticsDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndRetrieveStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onRetrieveStatisticsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginUpdateFirmwareDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndUpdateFirmwareDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateFirmwareCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginUpdateStatisticsDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndUpdateStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateStatisticsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetWSPOSVersionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetWSPOSVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetWSPOSVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGenerateConsumerIDDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGenerateConsumerIDDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateConsumerIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginOpenSessionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndOpenSessionDelegate;
        
        private System.Threading.SendOrPostCallback onOpenSessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginCloseSessionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndCloseSessionDelegate;
        
        private System.Threading.SendOrPostCallback onCloseSessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetProviderSessionTimeoutDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetProviderSessionTimeoutDelegate;
        
        private System.Threading.SendOrPostCallback onGetProviderSessionTimeoutCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginKeepAliveDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndKeepAliveDelegate;
        
        private System.Threading.SendOrPostCallback onKeepAliveCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginOpenDeviceDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndOpenDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onOpenDeviceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginCloseDeviceDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndCloseDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onCloseDeviceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginPollForUPOSEventDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndPollForUPOSEventDelegate;
        
        private System.Threading.SendOrPostCallback onPollForUPOSEventCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginSetEventResponseDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndSetEventResponseDelegate;
        
        private System.Threading.SendOrPostCallback onSetEventResponseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetAutoDisableDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetAutoDisableDelegate;
        
        private System.Threading.SendOrPostCallback onGetAutoDisableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginSetAutoDisableDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndSetAutoDisableDelegate;
        
        private System.Threading.SendOrPostCallback onSetAutoDisableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetCapCompareFirmwareVersionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetCapCompareFirmwareVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapCompareFirmwareVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetCapPowerReportingDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetCapPowerReportingDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapPowerReportingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetCapStatisticsReportingDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetCapStatisticsReportingDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapStatisticsReportingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetCapUpdateFirmwareDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetCapUpdateFirmwareDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapUpdateFirmwareCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetCapUpdateStatisticsDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetCapUpdateStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapUpdateStatisticsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetCheckHealthTextDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetCheckHealthTextDelegate;
        
        private System.Threading.SendOrPostCallback onGetCheckHealthTextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetClaimedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetClaimedDelegate;
        
        private System.Threading.SendOrPostCallback onGetClaimedCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetDataCountDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetDataCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetDataEventEnabledDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetDataEventEnabledDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataEventEnabledCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginSetDataEventEnabledDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndSetDataEventEnabledDelegate;
        
        private System.Threading.SendOrPostCallback onSetDataEventEnabledCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetDeviceEnabledDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetDeviceEnabledDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceEnabledCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginSetDeviceEnabledDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndSetDeviceEnabledDelegate;
        
        private System.Threading.SendOrPostCallback onSetDeviceEnabledCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetFreezeEventsDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetFreezeEventsDelegate;
        
        private System.Threading.SendOrPostCallback onGetFreezeEventsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginSetFreezeEventsDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndSetFreezeEventsDelegate;
        
        private System.Threading.SendOrPostCallback onSetFreezeEventsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetPowerNotifyDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetPowerNotifyDelegate;
        
        private System.Threading.SendOrPostCallback onGetPowerNotifyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginSetPowerNotifyDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndSetPowerNotifyDelegate;
        
        private System.Threading.SendOrPostCallback onSetPowerNotifyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetPowerStateDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetPowerStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetPowerStateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetStateDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetStateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetDeviceControlDescriptionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetDeviceControlDescriptionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceControlDescriptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetDeviceControlVersionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetDeviceControlVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceControlVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetDeviceServiceDescriptionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetDeviceServiceDescriptionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceServiceDescriptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetDeviceServiceVersionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetDeviceServiceVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceServiceVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetPhysicalDeviceDescriptionDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetPhysicalDeviceDescriptionDelegate;
        
        private System.Threading.SendOrPostCallback onGetPhysicalDeviceDescriptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetPhysicalDeviceNameDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetPhysicalDeviceNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetPhysicalDeviceNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginGetDecodeDataDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndGetDecodeDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetDecodeDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginSetDecodeDataDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndSetDecodeDataDelegate;
        
        private System.Threading.SendOrPostCallback onSetDecodeDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public ScannerClient() {
        }
        
        public ScannerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ScannerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ScannerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ScannerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("CookieContainer を設定できません。バインドに HttpCookieContainerBindingElement が含まれていることを確認してください。");
                }
            }
        }
        
        public event System.EventHandler<GetScanDataCompletedEventArgs> GetScanDataCompleted;
        
        public event System.EventHandler<GetScanDataLabelCompletedEventArgs> GetScanDataLabelCompleted;
        
        public event System.EventHandler<GetScanDataTypeCompletedEventArgs> GetScanDataTypeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClaimCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReleaseCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CheckHealthCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearInputCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearInputPropertiesCompleted;
        
        public event System.EventHandler<DirectIOCompletedEventArgs> DirectIOCompleted;
        
        public event System.EventHandler<CompareFirmwareVersionCompletedEventArgs> CompareFirmwareVersionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ResetStatisticsCompleted;
        
        public event System.EventHandler<RetrieveStatisticsCompletedEventArgs> RetrieveStatisticsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateFirmwareCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateStatisticsCompleted;
        
        public event System.EventHandler<GetWSPOSVersionCompletedEventArgs> GetWSPOSVersionCompleted;
        
        public event System.EventHandler<GenerateConsumerIDCompletedEventArgs> GenerateConsumerIDCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenSessionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseSessionCompleted;
        
        public event System.EventHandler<GetProviderSessionTimeoutCompletedEventArgs> GetProviderSessionTimeoutCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> KeepAliveCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenDeviceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseDeviceCompleted;
        
        public event System.EventHandler<PollForUPOSEventCompletedEventArgs> PollForUPOSEventCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetEventResponseCompleted;
        
        public event System.EventHandler<GetAutoDisableCompletedEventArgs> GetAutoDisableCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAutoDisableCompleted;
        
        public event System.EventHandler<GetCapCompareFirmwareVersionCompletedEventArgs> GetCapCompareFirmwareVersionCompleted;
        
        public event System.EventHandler<GetCapPowerReportingCompletedEventArgs> GetCapPowerReportingCompleted;
        
        public event System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> GetCapStatisticsReportingCompleted;
        
        public event System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> GetCapUpdateFirmwareCompleted;
        
        public event System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> GetCapUpdateStatisticsCompleted;
        
        public event System.EventHandler<GetCheckHealthTextCompletedEventArgs> GetCheckHealthTextCompleted;
        
        public event System.EventHandler<GetClaimedCompletedEventArgs> GetClaimedCompleted;
        
        public event System.EventHandler<GetDataCountCompletedEventArgs> GetDataCountCompleted;
        
        public event System.EventHandler<GetDataEventEnabledCompletedEventArgs> GetDataEventEnabledCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDataEventEnabledCompleted;
        
        public event System.EventHandler<GetDeviceEnabledCompletedEventArgs> GetDeviceEnabledCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDeviceEnabledCompleted;
        
        public event System.EventHandler<GetFreezeEventsCompletedEventArgs> GetFreezeEventsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFreezeEventsCompleted;
        
        public event System.EventHandler<GetPowerNotifyCompletedEventArgs> GetPowerNotifyCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPowerNotifyCompleted;
        
        public event System.EventHandler<GetPowerStateCompletedEventArgs> GetPowerStateCompleted;
        
        public event System.EventHandler<GetStateCompletedEventArgs> GetStateCompleted;
        
        public event System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> GetDeviceControlDescriptionCompleted;
        
        public event System.EventHandler<GetDeviceControlVersionCompletedEventArgs> GetDeviceControlVersionCompleted;
        
        public event System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> GetDeviceServiceDescriptionCompleted;
        
        public event System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> GetDeviceServiceVersionCompleted;
        
        public event System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> GetPhysicalDeviceDescriptionCompleted;
        
        public event System.EventHandler<GetPhysicalDeviceNameCompletedEventArgs> GetPhysicalDeviceNameCompleted;
        
        public event System.EventHandler<GetDecodeDataCompletedEventArgs> GetDecodeDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDecodeDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
    }
}
