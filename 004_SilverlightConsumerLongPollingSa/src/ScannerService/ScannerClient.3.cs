using System;
#if SILVERLIGHT
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
#endif
using System.ServiceModel;

using System.Diagnostics;
using System.ComponentModel;

namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    public partial class ScannerClient : System.ServiceModel.ClientBase<Scanner>, Scanner {
        
        private System.IAsyncResult OnBeginCompareFirmwareVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            string FirmwareFileName = ((string)(inValues[1]));
            return ((Scanner)(this)).BeginCompareFirmwareVersion(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        private object[] OnEndCompareFirmwareVersion(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.ScannerService.CompareFirmwareResult retVal = ((Scanner)(this)).EndCompareFirmwareVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCompareFirmwareVersionCompleted(object state) {
            if ((this.CompareFirmwareVersionCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.CompareFirmwareVersionCompleted(this, new CompareFirmwareVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CompareFirmwareVersionAsync(string ConsumerID, string FirmwareFileName) {
            this.CompareFirmwareVersionAsync(ConsumerID, FirmwareFileName, null);
        }
        
        public void CompareFirmwareVersionAsync(string ConsumerID, string FirmwareFileName, object userState) {
            if ((this.onBeginCompareFirmwareVersionDelegate == null)) {
                this.onBeginCompareFirmwareVersionDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginCompareFirmwareVersion);
            }
            if ((this.onEndCompareFirmwareVersionDelegate == null)) {
                this.onEndCompareFirmwareVersionDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndCompareFirmwareVersion);
            }
            if ((this.onCompareFirmwareVersionCompletedDelegate == null)) {
                this.onCompareFirmwareVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCompareFirmwareVersionCompleted);
            }
            base.InvokeAsync(this.onBeginCompareFirmwareVersionDelegate, new object[] {
                        ConsumerID,
                        FirmwareFileName}, this.onEndCompareFirmwareVersionDelegate, this.onCompareFirmwareVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginResetStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndResetStatistics(System.IAsyncResult result) {
            base.Channel.EndResetStatistics(result);
        }
        
        private System.IAsyncResult OnBeginResetStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer = ((Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList)(inValues[1]));
            return ((Scanner)(this)).BeginResetStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        private object[] OnEndResetStatistics(System.IAsyncResult result) {
            ((Scanner)(this)).EndResetStatistics(result);
            return null;
        }
        
        private void OnResetStatisticsCompleted(object state) {
            if ((this.ResetStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.ResetStatisticsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetStatisticsAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer) {
            this.ResetStatisticsAsync(ConsumerID, StatisticsBuffer, null);
        }
        
        public void ResetStatisticsAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, object userState) {
            if ((this.onBeginResetStatisticsDelegate == null)) {
                this.onBeginResetStatisticsDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginResetStatistics);
            }
            if ((this.onEndResetStatisticsDelegate == null)) {
                this.onEndResetStatisticsDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndResetStatistics);
            }
            if ((this.onResetStatisticsCompletedDelegate == null)) {
                this.onResetStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetStatisticsCompleted);
            }
            base.InvokeAsync(this.onBeginResetStatisticsDelegate, new object[] {
                        ConsumerID,
                        StatisticsBuffer}, this.onEndResetStatisticsDelegate, this.onResetStatisticsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginRetrieveStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Scanner.EndRetrieveStatistics(System.IAsyncResult result) {
            return base.Channel.EndRetrieveStatistics(result);
        }
        
        private System.IAsyncResult OnBeginRetrieveStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer = ((Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList)(inValues[1]));
            return ((Scanner)(this)).BeginRetrieveStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        private object[] OnEndRetrieveStatistics(System.IAsyncResult result) {
            string retVal = ((Scanner)(this)).EndRetrieveStatistics(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRetrieveStatisticsCompleted(object state) {
            if ((this.RetrieveStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveStatisticsCompleted(this, new RetrieveStatisticsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RetrieveStatisticsAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer) {
            this.RetrieveStatisticsAsync(ConsumerID, StatisticsBuffer, null);
        }
        
        public void RetrieveStatisticsAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, object userState) {
            if ((this.onBeginRetrieveStatisticsDelegate == null)) {
                this.onBeginRetrieveStatisticsDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginRetrieveStatistics);
            }
            if ((this.onEndRetrieveStatisticsDelegate == null)) {
                this.onEndRetrieveStatisticsDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndRetrieveStatistics);
            }
            if ((this.onRetrieveStatisticsCompletedDelegate == null)) {
                this.onRetrieveStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetrieveStatisticsCompleted);
            }
            base.InvokeAsync(this.onBeginRetrieveStatisticsDelegate, new object[] {
                        ConsumerID,
                        StatisticsBuffer}, this.onEndRetrieveStatisticsDelegate, this.onRetrieveStatisticsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginUpdateFirmware(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateFirmware(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndUpdateFirmware(System.IAsyncResult result) {
            base.Channel.EndUpdateFirmware(result);
        }
        
        private System.IAsyncResult OnBeginUpdateFirmware(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            string FirmwareFileName = ((string)(inValues[1]));
            return ((Scanner)(this)).BeginUpdateFirmware(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        private object[] OnEndUpdateFirmware(System.IAsyncResult result) {
            ((Scanner)(this)).EndUpdateFirmware(result);
            return null;
        }
        
        private void OnUpdateFirmwareCompleted(object state) {
            if ((this.UpdateFirmwareCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateFirmwareCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateFirmwareAsync(string ConsumerID, string FirmwareFileName) {
            this.UpdateFirmwareAsync(ConsumerID, FirmwareFileName, null);
        }
        
        public void UpdateFirmwareAsync(string ConsumerID, string FirmwareFileName, object userState) {
            if ((this.onBeginUpdateFirmwareDelegate == null)) {
                this.onBeginUpdateFirmwareDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginUpdateFirmware);
            }
            if ((this.onEndUpdateFirmwareDelegate == null)) {
                this.onEndUpdateFirmwareDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndUpdateFirmware);
            }
            if ((this.onUpdateFirmwareCompletedDelegate == null)) {
                this.onUpdateFirmwareCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateFirmwareCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateFirmwareDelegate, new object[] {
                        ConsumerID,
                        FirmwareFileName}, this.onEndUpdateFirmwareDelegate, this.onUpdateFirmwareCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginUpdateStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndUpdateStatistics(System.IAsyncResult result) {
            base.Channel.EndUpdateStatistics(result);
        }
        
        private System.IAsyncResult OnBeginUpdateStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer = ((Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList)(inValues[1]));
            return ((Scanner)(this)).BeginUpdateStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        private object[] OnEndUpdateStatistics(System.IAsyncResult result) {
            ((Scanner)(this)).EndUpdateStatistics(result);
            return null;
        }
        
        private void OnUpdateStatisticsCompleted(object state) {
            if ((this.UpdateStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateStatisticsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateStatisticsAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer) {
            this.UpdateStatisticsAsync(ConsumerID, StatisticsBuffer, null);
        }
        
        public void UpdateStatisticsAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList StatisticsBuffer, object userState) {
            if ((this.onBeginUpdateStatisticsDelegate == null)) {
                this.onBeginUpdateStatisticsDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginUpdateStatistics);
            }
            if ((this.onEndUpdateStatisticsDelegate == null)) {
                this.onEndUpdateStatisticsDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndUpdateStatistics);
            }
            if ((this.onUpdateStatisticsCompletedDelegate == null)) {
                this.onUpdateStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateStatisticsCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateStatisticsDelegate, new object[] {
                        ConsumerID,
                        StatisticsBuffer}, this.onEndUpdateStatisticsDelegate, this.onUpdateStatisticsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetWSPOSVersion(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWSPOSVersion(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion Scanner.EndGetWSPOSVersion(System.IAsyncResult result) {
            return base.Channel.EndGetWSPOSVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetWSPOSVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Scanner)(this)).BeginGetWSPOSVersion(callback, asyncState);
        }
        
        private object[] OnEndGetWSPOSVersion(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion retVal = ((Scanner)(this)).EndGetWSPOSVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWSPOSVersionCompleted(object state) {
            if ((this.GetWSPOSVersionCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWSPOSVersionCompleted(this, new GetWSPOSVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWSPOSVersionAsync() {
            this.GetWSPOSVersionAsync(null);
        }
        
        public void GetWSPOSVersionAsync(object userState) {
            if ((this.onBeginGetWSPOSVersionDelegate == null)) {
                this.onBeginGetWSPOSVersionDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetWSPOSVersion);
            }
            if ((this.onEndGetWSPOSVersionDelegate == null)) {
                this.onEndGetWSPOSVersionDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetWSPOSVersion);
            }
            if ((this.onGetWSPOSVersionCompletedDelegate == null)) {
                this.onGetWSPOSVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWSPOSVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetWSPOSVersionDelegate, null, this.onEndGetWSPOSVersionDelegate, this.onGetWSPOSVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGenerateConsumerID(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateConsumerID(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Scanner.EndGenerateConsumerID(System.IAsyncResult result) {
            return base.Channel.EndGenerateConsumerID(result);
        }
        
        private System.IAsyncResult OnBeginGenerateConsumerID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Scanner)(this)).BeginGenerateConsumerID(callback, asyncState);
        }
        
        private object[] OnEndGenerateConsumerID(System.IAsyncResult result) {
            string retVal = ((Scanner)(this)).EndGenerateConsumerID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateConsumerIDCompleted(object state) {
            if ((this.GenerateConsumerIDCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateConsumerIDCompleted(this, new GenerateConsumerIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateConsumerIDAsync() {
            this.GenerateConsumerIDAsync(null);
        }
        
        public void GenerateConsumerIDAsync(object userState) {
            if ((this.onBeginGenerateConsumerIDDelegate == null)) {
                this.onBeginGenerateConsumerIDDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGenerateConsumerID);
            }
            if ((this.onEndGenerateConsumerIDDelegate == null)) {
                this.onEndGenerateConsumerIDDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGenerateConsumerID);
            }
            if ((this.onGenerateConsumerIDCompletedDelegate == null)) {
                this.onGenerateConsumerIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateConsumerIDCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateConsumerIDDelegate, null, this.onEndGenerateConsumerIDDelegate, this.onGenerateConsumerIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginOpenSession(string ConsumerID, string EndpointAddress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOpenSession(ConsumerID, EndpointAddress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndOpenSession(System.IAsyncResult result) {
            base.Channel.EndOpenSession(result);
        }
        
        private System.IAsyncResult OnBeginOpenSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            string EndpointAddress = ((string)(inValues[1]));
            return ((Scanner)(this)).BeginOpenSession(ConsumerID, EndpointAddress, callback, asyncState);
        }
        
        private object[] OnEndOpenSession(System.IAsyncResult result) {
            ((Scanner)(this)).EndOpenSession(result);
            return null;
        }
        
        private void OnOpenSessionCompleted(object state) {
            if ((this.OpenSessionCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenSessionAsync(string ConsumerID, string EndpointAddress) {
            this.OpenSessionAsync(ConsumerID, EndpointAddress, null);
        }
        
        public void OpenSessionAsync(string ConsumerID, string EndpointAddress, object userState) {
            if ((this.onBeginOpenSessionDelegate == null)) {
                this.onBeginOpenSessionDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginOpenSession);
            }
            if ((this.onEndOpenSessionDelegate == null)) {
                this.onEndOpenSessionDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndOpenSession);
            }
            if ((this.onOpenSessionCompletedDelegate == null)) {
                this.onOpenSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenSessionCompleted);
            }
            base.InvokeAsync(this.onBeginOpenSessionDelegate, new object[] {
                        ConsumerID,
                        EndpointAddress}, this.onEndOpenSessionDelegate, this.onOpenSessionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginCloseSession(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloseSession(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndCloseSession(System.IAsyncResult result) {
            base.Channel.EndCloseSession(result);
        }
        
        private System.IAsyncResult OnBeginCloseSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginCloseSession(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndCloseSession(System.IAsyncResult result) {
            ((Scanner)(this)).EndCloseSession(result);
            return null;
        }
        
        private void OnCloseSessionCompleted(object state) {
            if ((this.CloseSessionCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseSessionAsync(string ConsumerID) {
            this.CloseSessionAsync(ConsumerID, null);
        }
        
        public void CloseSessionAsync(string ConsumerID, object userState) {
            if ((this.onBeginCloseSessionDelegate == null)) {
                this.onBeginCloseSessionDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginCloseSession);
            }
            if ((this.onEndCloseSessionDelegate == null)) {
                this.onEndCloseSessionDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndCloseSession);
            }
            if ((this.onCloseSessionCompletedDelegate == null)) {
                this.onCloseSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseSessionCompleted);
            }
            base.InvokeAsync(this.onBeginCloseSessionDelegate, new object[] {
                        ConsumerID}, this.onEndCloseSessionDelegate, this.onCloseSessionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetProviderSessionTimeout(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProviderSessionTimeout(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Scanner.EndGetProviderSessionTimeout(System.IAsyncResult result) {
            return base.Channel.EndGetProviderSessionTimeout(result);
        }
        
        private System.IAsyncResult OnBeginGetProviderSessionTimeout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetProviderSessionTimeout(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetProviderSessionTimeout(System.IAsyncResult result) {
            int retVal = ((Scanner)(this)).EndGetProviderSessionTimeout(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProviderSessionTimeoutCompleted(object state) {
            if ((this.GetProviderSessionTimeoutCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProviderSessionTimeoutCompleted(this, new GetProviderSessionTimeoutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProviderSessionTimeoutAsync(string ConsumerID) {
            this.GetProviderSessionTimeoutAsync(ConsumerID, null);
        }
        
        public void GetProviderSessionTimeoutAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetProviderSessionTimeoutDelegate == null)) {
                this.onBeginGetProviderSessionTimeoutDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetProviderSessionTimeout);
            }
            if ((this.onEndGetProviderSessionTimeoutDelegate == null)) {
                this.onEndGetProviderSessionTimeoutDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetProviderSessionTimeout);
            }
            if ((this.onGetProviderSessionTimeoutCompletedDelegate == null)) {
                this.onGetProviderSessionTimeoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProviderSessionTimeoutCompleted);
            }
            base.InvokeAsync(this.onBeginGetProviderSessionTimeoutDelegate, new object[] {
                        ConsumerID}, this.onEndGetProviderSessionTimeoutDelegate, this.onGetProviderSessionTimeoutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginKeepAlive(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginKeepAlive(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndKeepAlive(System.IAsyncResult result) {
            base.Channel.EndKeepAlive(result);
        }
        
        private System.IAsyncResult OnBeginKeepAlive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginKeepAlive(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndKeepAlive(System.IAsyncResult result) {
            ((Scanner)(this)).EndKeepAlive(result);
            return null;
        }
        
        private void OnKeepAliveCompleted(object state) {
            if ((this.KeepAliveCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.KeepAliveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void KeepAliveAsync(string ConsumerID) {
            this.KeepAliveAsync(ConsumerID, null);
        }
        
        public void KeepAliveAsync(string ConsumerID, object userState) {
            if ((this.onBeginKeepAliveDelegate == null)) {
                this.onBeginKeepAliveDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginKeepAlive);
            }
            if ((this.onEndKeepAliveDelegate == null)) {
                this.onEndKeepAliveDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndKeepAlive);
            }
            if ((this.onKeepAliveCompletedDelegate == null)) {
                this.onKeepAliveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnKeepAliveCompleted);
            }
            base.InvokeAsync(this.onBeginKeepAliveDelegate, new object[] {
                        ConsumerID}, this.onEndKeepAliveDelegate, this.onKeepAliveCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginOpenDevice(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOpenDevice(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndOpenDevice(System.IAsyncResult result) {
            base.Channel.EndOpenDevice(result);
        }
        
        private System.IAsyncResult OnBeginOpenDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginOpenDevice(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndOpenDevice(System.IAsyncResult result) {
            ((Scanner)(this)).EndOpenDevice(result);
            return null;
        }
        
        private void OnOpenDeviceCompleted(object state) {
            if ((this.OpenDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
