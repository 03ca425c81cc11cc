namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    public partial class ScannerClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.ScannerService.Scanner>, Silverlight_ConsumerLongPollingSample.ScannerService.Scanner {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginGetState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetState(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.ScannerService.ControlState Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndGetState(System.IAsyncResult result) {
            return base.Channel.EndGetState(result);
        }
        
        private System.IAsyncResult OnBeginGetState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginGetState(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetState(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.ScannerService.ControlState retVal = ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndGetState(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetStateCompleted(object state) {
            if ((this.GetStateCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.GetStateCompleted(this, new GetStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStateAsync(string ConsumerID) {
            this.GetStateAsync(ConsumerID, null);
        }
        
        public void GetStateAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetStateDelegate == null)) {
                this.onBeginGetStateDelegate = new BeginOperationDelegate(this.OnBeginGetState);
            }
            if ((this.onEndGetStateDelegate == null)) {
                this.onEndGetStateDelegate = new EndOperationDelegate(this.OnEndGetState);
            }
            if ((this.onGetStateCompletedDelegate == null)) {
                this.onGetStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStateCompleted);
            }
            base.InvokeAsync(this.onBeginGetStateDelegate, new object[] {
                        ConsumerID}, this.onEndGetStateDelegate, this.onGetStateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginGetDeviceControlDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceControlDescription(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndGetDeviceControlDescription(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceControlDescription(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceControlDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginGetDeviceControlDescription(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceControlDescription(System.IAsyncResult result) {
            string retVal = ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndGetDeviceControlDescription(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceControlDescriptionCompleted(object state) {
            if ((this.GetDeviceControlDescriptionCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceControlDescriptionCompleted(this, new GetDeviceControlDescriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeviceControlDescriptionAsync(string ConsumerID) {
            this.GetDeviceControlDescriptionAsync(ConsumerID, null);
        }
        
        public void GetDeviceControlDescriptionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDeviceControlDescriptionDelegate == null)) {
                this.onBeginGetDeviceControlDescriptionDelegate = new BeginOperationDelegate(this.OnBeginGetDeviceControlDescription);
            }
            if ((this.onEndGetDeviceControlDescriptionDelegate == null)) {
                this.onEndGetDeviceControlDescriptionDelegate = new EndOperationDelegate(this.OnEndGetDeviceControlDescription);
            }
            if ((this.onGetDeviceControlDescriptionCompletedDelegate == null)) {
                this.onGetDeviceControlDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceControlDescriptionCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeviceControlDescriptionDelegate, new object[] {
                        ConsumerID}, this.onEndGetDeviceControlDescriptionDelegate, this.onGetDeviceControlDescriptionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginGetDeviceControlVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceControlVersion(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndGetDeviceControlVersion(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceControlVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceControlVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginGetDeviceControlVersion(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceControlVersion(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion retVal = ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndGetDeviceControlVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceControlVersionCompleted(object state) {
            if ((this.GetDeviceControlVersionCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceControlVersionCompleted(this, new GetDeviceControlVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeviceControlVersionAsync(string ConsumerID) {
            this.GetDeviceControlVersionAsync(ConsumerID, null);
        }
        
        public void GetDeviceControlVersionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDeviceControlVersionDelegate == null)) {
                this.onBeginGetDeviceControlVersionDelegate = new BeginOperationDelegate(this.OnBeginGetDeviceControlVersion);
            }
            if ((this.onEndGetDeviceControlVersionDelegate == null)) {
                this.onEndGetDeviceControlVersionDelegate = new EndOperationDelegate(this.OnEndGetDeviceControlVersion);
            }
            if ((this.onGetDeviceControlVersionCompletedDelegate == null)) {
                this.onGetDeviceControlVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceControlVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeviceControlVersionDelegate, new object[] {
                        ConsumerID}, this.onEndGetDeviceControlVersionDelegate, this.onGetDeviceControlVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginGetDeviceServiceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceServiceDescription(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndGetDeviceServiceDescription(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceServiceDescription(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceServiceDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginGetDeviceServiceDescription(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceServiceDescription(System.IAsyncResult result) {
            string retVal = ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndGetDeviceServiceDescription(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceServiceDescriptionCompleted(object state) {
            if ((this.GetDeviceServiceDescriptionCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceServiceDescriptionCompleted(this, new GetDeviceServiceDescriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeviceServiceDescriptionAsync(string ConsumerID) {
            this.GetDeviceServiceDescriptionAsync(ConsumerID, null);
        }
        
        public void GetDeviceServiceDescriptionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDeviceServiceDescriptionDelegate == null)) {
                this.onBeginGetDeviceServiceDescriptionDelegate = new BeginOperationDelegate(this.OnBeginGetDeviceServiceDescription);
            }
            if ((this.onEndGetDeviceServiceDescriptionDelegate == null)) {
                this.onEndGetDeviceServiceDescriptionDelegate = new EndOperationDelegate(this.OnEndGetDeviceServiceDescription);
            }
            if ((this.onGetDeviceServiceDescriptionCompletedDelegate == null)) {
                this.onGetDeviceServiceDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceServiceDescriptionCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeviceServiceDescriptionDelegate, new object[] {
                        ConsumerID}, this.onEndGetDeviceServiceDescriptionDelegate, this.onGetDeviceServiceDescriptionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginGetDeviceServiceVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceServiceVersion(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndGetDeviceServiceVersion(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceServiceVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceServiceVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginGetDeviceServiceVersion(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceServiceVersion(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion retVal = ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndGetDeviceServiceVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceServiceVersionCompleted(object state) {
            if ((this.GetDeviceServiceVersionCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceServiceVersionCompleted(this, new GetDeviceServiceVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeviceServiceVersionAsync(string ConsumerID) {
            this.GetDeviceServiceVersionAsync(ConsumerID, null);
        }
        
        public void GetDeviceServiceVersionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDeviceServiceVersionDelegate == null)) {
                this.onBeginGetDeviceServiceVersionDelegate = new BeginOperationDelegate(this.OnBeginGetDeviceServiceVersion);
            }
            if ((this.onEndGetDeviceServiceVersionDelegate == null)) {
                this.onEndGetDeviceServiceVersionDelegate = new EndOperationDelegate(this.OnEndGetDeviceServiceVersion);
            }
            if ((this.onGetDeviceServiceVersionCompletedDelegate == null)) {
                this.onGetDeviceServiceVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceServiceVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeviceServiceVersionDelegate, new object[] {
                        ConsumerID}, this.onEndGetDeviceServiceVersionDelegate, this.onGetDeviceServiceVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginGetPhysicalDeviceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPhysicalDeviceDescription(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndGetPhysicalDeviceDescription(System.IAsyncResult result) {
            return base.Channel.EndGetPhysicalDeviceDescription(result);
        }
        
        private System.IAsyncResult OnBeginGetPhysicalDeviceDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginGetPhysicalDeviceDescription(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetPhysicalDeviceDescription(System.IAsyncResult result) {
            string retVal = ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndGetPhysicalDeviceDescription(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPhysicalDeviceDescriptionCompleted(object state) {
            if ((this.GetPhysicalDeviceDescriptionCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.GetPhysicalDeviceDescriptionCompleted(this, new GetPhysicalDeviceDescriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPhysicalDeviceDescriptionAsync(string ConsumerID) {
            this.GetPhysicalDeviceDescriptionAsync(ConsumerID, null);
        }
        
        public void GetPhysicalDeviceDescriptionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPhysicalDeviceDescriptionDelegate == null)) {
                this.onBeginGetPhysicalDeviceDescriptionDelegate = new BeginOperationDelegate(this.OnBeginGetPhysicalDeviceDescription);
            }
            if ((this.onEndGetPhysicalDeviceDescriptionDelegate == null)) {
                this.onEndGetPhysicalDeviceDescriptionDelegate = new EndOperationDelegate(this.OnEndGetPhysicalDeviceDescription);
            }
            if ((this.onGetPhysicalDeviceDescriptionCompletedDelegate == null)) {
                this.onGetPhysicalDeviceDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPhysicalDeviceDescriptionCompleted);
            }
            base.InvokeAsync(this.onBeginGetPhysicalDeviceDescriptionDelegate, new object[] {
                        ConsumerID}, this.onEndGetPhysicalDeviceDescriptionDelegate, this.onGetPhysicalDeviceDescriptionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginGetPhysicalDeviceName(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPhysicalDeviceName(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndGetPhysicalDeviceName(System.IAsyncResult result) {
            return base.Channel.EndGetPhysicalDeviceName(result);
        }
        
        private System.IAsyncResult OnBeginGetPhysicalDeviceName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginGetPhysicalDeviceName(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetPhysicalDeviceName(System.IAsyncResult result) {
            string retVal = ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndGetPhysicalDeviceName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPhysicalDeviceNameCompleted(object state) {
            if ((this.GetPhysicalDeviceNameCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.GetPhysicalDeviceNameCompleted(this, new GetPhysicalDeviceNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPhysicalDeviceNameAsync(string ConsumerID) {
            this.GetPhysicalDeviceNameAsync(ConsumerID, null);
        }
        
        public void GetPhysicalDeviceNameAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPhysicalDeviceNameDelegate == null)) {
                this.onBeginGetPhysicalDeviceNameDelegate = new BeginOperationDelegate(this.OnBeginGetPhysicalDeviceName);
            }
            if ((this.onEndGetPhysicalDeviceNameDelegate == null)) {
                this.onEndGetPhysicalDeviceNameDelegate = new EndOperationDelegate(this.OnEndGetPhysicalDeviceName);
            }
            if ((this.onGetPhysicalDeviceNameCompletedDelegate == null)) {
                this.onGetPhysicalDeviceNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPhysicalDeviceNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetPhysicalDeviceNameDelegate, new object[] {
                        ConsumerID}, this.onEndGetPhysicalDeviceNameDelegate, this.onGetPhysicalDeviceNameCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginGetDecodeData(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDecodeData(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndGetDecodeData(System.IAsyncResult result) {
            return base.Channel.EndGetDecodeData(result);
        }
        
        private System.IAsyncResult OnBeginGetDecodeData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginGetDecodeData(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDecodeData(System.IAsyncResult result) {
            bool retVal = ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndGetDecodeData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDecodeDataCompleted(object state) {
            if ((this.GetDecodeDataCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.GetDecodeDataCompleted(this, new GetDecodeDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDecodeDataAsync(string ConsumerID) {
            this.GetDecodeDataAsync(ConsumerID, null);
        }
        
        public void GetDecodeDataAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDecodeDataDelegate == null)) {
                this.onBeginGetDecodeDataDelegate = new BeginOperationDelegate(this.OnBeginGetDecodeData);
            }
            if ((this.onEndGetDecodeDataDelegate == null)) {
                this.onEndGetDecodeDataDelegate = new EndOperationDelegate(this.OnEndGetDecodeData);
            }
            if ((this.onGetDecodeDataCompletedDelegate == null)) {
                this.onGetDecodeDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDecodeDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetDecodeDataDelegate, new object[] {
                        ConsumerID}, this.onEndGetDecodeDataDelegate, this.onGetDecodeDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.BeginSetDecodeData(string ConsumerID, bool DecodeData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDecodeData(ConsumerID, DecodeData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.ScannerService.Scanner.EndSetDecodeData(System.IAsyncResult result) {
            base.Channel.EndSetDecodeData(result);
        }
        
        private System.IAsyncResult OnBeginSetDecodeData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool DecodeData = ((bool)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).BeginSetDecodeData(ConsumerID, DecodeData, callback, asyncState);
        }
        
        private object[] OnEndSetDecodeData(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.ScannerService.Scanner)(this)).EndSetDecodeData(result);
            return null;
        }
        
        private void OnSetDecodeDataCompleted(object state) {
            if ((this.SetDecodeDataCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.SetDecodeDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetDecodeDataAsync(string ConsumerID, bool DecodeData) {
            this.SetDecodeDataAsync(ConsumerID, DecodeData, null);
        }
        
        public void SetDecodeDataAsync(string ConsumerID, bool DecodeData, object userState) {
            if ((this.onBeginSetDecodeDataDelegate == null)) {
                this.onBeginSetDecodeDataDelegate = new BeginOperationDelegate(this.OnBeginSetDecodeData);
            }
            if ((this.onEndSetDecodeDataDelegate == null)) {
                this.onEndSetDecodeDataDelegate = new EndOperationDelegate(this.OnEndSetDecodeData);
            }
            if ((this.onSetDecodeDataCompletedDelegate == null)) {
                this.onSetDecodeDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDecodeDataCompleted);
            }
            base.InvokeAsync(this.onBeginSetDecodeDataDelegate, new object[] {
                        ConsumerID,
                        DecodeData}, this.onEndSetDecodeDataDelegate, this.onSetDecodeDataCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs e = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerClient.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override Silverlight_ConsumerLongPollingSample.ScannerService.Scanner CreateChannel() {
            return new ScannerClientChannel(this);
        }
        
        private partial class ScannerClientChannel : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.ScannerService.Scanner>.ChannelBase<Silverlight_ConsumerLongPollingSample.ScannerService.Scanner>, Silverlight_ConsumerLongPollingSample.ScannerService.Scanner {
            
            public ScannerClientChannel(System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.ScannerService.Scanner> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetScanData(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetScanData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGetScanData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GetScanData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetScanDataLabel(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetScanDataLabel", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGetScanDataLabel(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GetScanDataLabel", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetScanDataType(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetScanDataType", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetScanDataType(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetScanDataType", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginClaim(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Timeout;
                System.IAsyncResult _result = base.BeginInvoke("Claim", _args, callback, asyncState);
                return _result;
            }
            
            public void EndClaim(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Claim", _args, result);
            }
        }
    }
}
