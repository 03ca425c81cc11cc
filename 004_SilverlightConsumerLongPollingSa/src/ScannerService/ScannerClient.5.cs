namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    public partial class ScannerClient : System.ServiceModel.ClientBase<Scanner>, Scanner {
        
        public void GetCheckHealthTextAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCheckHealthTextDelegate == null)) {
                this.onBeginGetCheckHealthTextDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetCheckHealthText);
            }
            if ((this.onEndGetCheckHealthTextDelegate == null)) {
                this.onEndGetCheckHealthTextDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetCheckHealthText);
            }
            if ((this.onGetCheckHealthTextCompletedDelegate == null)) {
                this.onGetCheckHealthTextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCheckHealthTextCompleted);
            }
            base.InvokeAsync(this.onBeginGetCheckHealthTextDelegate, new object[] {
                        ConsumerID}, this.onEndGetCheckHealthTextDelegate, this.onGetCheckHealthTextCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetClaimed(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetClaimed(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetClaimed(System.IAsyncResult result) {
            return base.Channel.EndGetClaimed(result);
        }
        
        private System.IAsyncResult OnBeginGetClaimed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetClaimed(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetClaimed(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetClaimed(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetClaimedCompleted(object state) {
            if ((this.GetClaimedCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetClaimedCompleted(this, new GetClaimedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetClaimedAsync(string ConsumerID) {
            this.GetClaimedAsync(ConsumerID, null);
        }
        
        public void GetClaimedAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetClaimedDelegate == null)) {
                this.onBeginGetClaimedDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetClaimed);
            }
            if ((this.onEndGetClaimedDelegate == null)) {
                this.onEndGetClaimedDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetClaimed);
            }
            if ((this.onGetClaimedCompletedDelegate == null)) {
                this.onGetClaimedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetClaimedCompleted);
            }
            base.InvokeAsync(this.onBeginGetClaimedDelegate, new object[] {
                        ConsumerID}, this.onEndGetClaimedDelegate, this.onGetClaimedCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetDataCount(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataCount(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Scanner.EndGetDataCount(System.IAsyncResult result) {
            return base.Channel.EndGetDataCount(result);
        }
        
        private System.IAsyncResult OnBeginGetDataCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetDataCount(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDataCount(System.IAsyncResult result) {
            int retVal = ((Scanner)(this)).EndGetDataCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDataCountCompleted(object state) {
            if ((this.GetDataCountCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataCountCompleted(this, new GetDataCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataCountAsync(string ConsumerID) {
            this.GetDataCountAsync(ConsumerID, null);
        }
        
        public void GetDataCountAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDataCountDelegate == null)) {
                this.onBeginGetDataCountDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetDataCount);
            }
            if ((this.onEndGetDataCountDelegate == null)) {
                this.onEndGetDataCountDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetDataCount);
            }
            if ((this.onGetDataCountCompletedDelegate == null)) {
                this.onGetDataCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataCountDelegate, new object[] {
                        ConsumerID}, this.onEndGetDataCountDelegate, this.onGetDataCountCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetDataEventEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataEventEnabled(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetDataEventEnabled(System.IAsyncResult result) {
            return base.Channel.EndGetDataEventEnabled(result);
        }
        
        private System.IAsyncResult OnBeginGetDataEventEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetDataEventEnabled(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDataEventEnabled(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetDataEventEnabled(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDataEventEnabledCompleted(object state) {
            if ((this.GetDataEventEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataEventEnabledCompleted(this, new GetDataEventEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataEventEnabledAsync(string ConsumerID) {
            this.GetDataEventEnabledAsync(ConsumerID, null);
        }
        
        public void GetDataEventEnabledAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDataEventEnabledDelegate == null)) {
                this.onBeginGetDataEventEnabledDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetDataEventEnabled);
            }
            if ((this.onEndGetDataEventEnabledDelegate == null)) {
                this.onEndGetDataEventEnabledDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetDataEventEnabled);
            }
            if ((this.onGetDataEventEnabledCompletedDelegate == null)) {
                this.onGetDataEventEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataEventEnabledCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataEventEnabledDelegate, new object[] {
                        ConsumerID}, this.onEndGetDataEventEnabledDelegate, this.onGetDataEventEnabledCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginSetDataEventEnabled(string ConsumerID, bool DataEventEnabled, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDataEventEnabled(ConsumerID, DataEventEnabled, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndSetDataEventEnabled(System.IAsyncResult result) {
            base.Channel.EndSetDataEventEnabled(result);
        }
        
        private System.IAsyncResult OnBeginSetDataEventEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool DataEventEnabled = ((bool)(inValues[1]));
            return ((Scanner)(this)).BeginSetDataEventEnabled(ConsumerID, DataEventEnabled, callback, asyncState);
        }
        
        private object[] OnEndSetDataEventEnabled(System.IAsyncResult result) {
            ((Scanner)(this)).EndSetDataEventEnabled(result);
            return null;
        }
        
        private void OnSetDataEventEnabledCompleted(object state) {
            if ((this.SetDataEventEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDataEventEnabledCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetDataEventEnabledAsync(string ConsumerID, bool DataEventEnabled) {
            this.SetDataEventEnabledAsync(ConsumerID, DataEventEnabled, null);
        }
        
        public void SetDataEventEnabledAsync(string ConsumerID, bool DataEventEnabled, object userState) {
            if ((this.onBeginSetDataEventEnabledDelegate == null)) {
                this.onBeginSetDataEventEnabledDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginSetDataEventEnabled);
            }
            if ((this.onEndSetDataEventEnabledDelegate == null)) {
                this.onEndSetDataEventEnabledDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndSetDataEventEnabled);
            }
            if ((this.onSetDataEventEnabledCompletedDelegate == null)) {
                this.onSetDataEventEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDataEventEnabledCompleted);
            }
            base.InvokeAsync(this.onBeginSetDataEventEnabledDelegate, new object[] {
                        ConsumerID,
                        DataEventEnabled}, this.onEndSetDataEventEnabledDelegate, this.onSetDataEventEnabledCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetDeviceEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceEnabled(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetDeviceEnabled(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceEnabled(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetDeviceEnabled(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceEnabled(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetDeviceEnabled(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceEnabledCompleted(object state) {
            if ((this.GetDeviceEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceEnabledCompleted(this, new GetDeviceEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeviceEnabledAsync(string ConsumerID) {
            this.GetDeviceEnabledAsync(ConsumerID, null);
        }
        
        public void GetDeviceEnabledAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDeviceEnabledDelegate == null)) {
                this.onBeginGetDeviceEnabledDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetDeviceEnabled);
            }
            if ((this.onEndGetDeviceEnabledDelegate == null)) {
                this.onEndGetDeviceEnabledDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetDeviceEnabled);
            }
            if ((this.onGetDeviceEnabledCompletedDelegate == null)) {
                this.onGetDeviceEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceEnabledCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeviceEnabledDelegate, new object[] {
                        ConsumerID}, this.onEndGetDeviceEnabledDelegate, this.onGetDeviceEnabledCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginSetDeviceEnabled(string ConsumerID, bool DeviceEnabled, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDeviceEnabled(ConsumerID, DeviceEnabled, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndSetDeviceEnabled(System.IAsyncResult result) {
            base.Channel.EndSetDeviceEnabled(result);
        }
        
        private System.IAsyncResult OnBeginSetDeviceEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool DeviceEnabled = ((bool)(inValues[1]));
            return ((Scanner)(this)).BeginSetDeviceEnabled(ConsumerID, DeviceEnabled, callback, asyncState);
        }
        
        private object[] OnEndSetDeviceEnabled(System.IAsyncResult result) {
            ((Scanner)(this)).EndSetDeviceEnabled(result);
            return null;
        }
        
        private void OnSetDeviceEnabledCompleted(object state) {
            if ((this.SetDeviceEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDeviceEnabledCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetDeviceEnabledAsync(string ConsumerID, bool DeviceEnabled) {
            this.SetDeviceEnabledAsync(ConsumerID, DeviceEnabled, null);
        }
        
        public void SetDeviceEnabledAsync(string ConsumerID, bool DeviceEnabled, object userState) {
            if ((this.onBeginSetDeviceEnabledDelegate == null)) {
                this.onBeginSetDeviceEnabledDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginSetDeviceEnabled);
            }
            if ((this.onEndSetDeviceEnabledDelegate == null)) {
                this.onEndSetDeviceEnabledDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndSetDeviceEnabled);
            }
            if ((this.onSetDeviceEnabledCompletedDelegate == null)) {
                this.onSetDeviceEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDeviceEnabledCompleted);
            }
            base.InvokeAsync(this.onBeginSetDeviceEnabledDelegate, new object[] {
                        ConsumerID,
                        DeviceEnabled}, this.onEndSetDeviceEnabledDelegate, this.onSetDeviceEnabledCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetFreezeEvents(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFreezeEvents(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetFreezeEvents(System.IAsyncResult result) {
            return base.Channel.EndGetFreezeEvents(result);
        }
        
        private System.IAsyncResult OnBeginGetFreezeEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetFreezeEvents(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetFreezeEvents(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetFreezeEvents(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFreezeEventsCompleted(object state) {
            if ((this.GetFreezeEventsCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFreezeEventsCompleted(this, new GetFreezeEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFreezeEventsAsync(string ConsumerID) {
            this.GetFreezeEventsAsync(ConsumerID, null);
        }
        
        public void GetFreezeEventsAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetFreezeEventsDelegate == null)) {
                this.onBeginGetFreezeEventsDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetFreezeEvents);
            }
            if ((this.onEndGetFreezeEventsDelegate == null)) {
                this.onEndGetFreezeEventsDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetFreezeEvents);
            }
            if ((this.onGetFreezeEventsCompletedDelegate == null)) {
                this.onGetFreezeEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFreezeEventsCompleted);
            }
            base.InvokeAsync(this.onBeginGetFreezeEventsDelegate, new object[] {
                        ConsumerID}, this.onEndGetFreezeEventsDelegate, this.onGetFreezeEventsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginSetFreezeEvents(string ConsumerID, bool FreezeEvents, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFreezeEvents(ConsumerID, FreezeEvents, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndSetFreezeEvents(System.IAsyncResult result) {
            base.Channel.EndSetFreezeEvents(result);
        }
        
        private System.IAsyncResult OnBeginSetFreezeEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool FreezeEvents = ((bool)(inValues[1]));
            return ((Scanner)(this)).BeginSetFreezeEvents(ConsumerID, FreezeEvents, callback, asyncState);
        }
        
        private object[] OnEndSetFreezeEvents(System.IAsyncResult result) {
            ((Scanner)(this)).EndSetFreezeEvents(result);
            return null;
        }
        
        private void OnSetFreezeEventsCompleted(object state) {
            if ((this.SetFreezeEventsCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.SetFreezeEventsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetFreezeEventsAsync(string ConsumerID, bool FreezeEvents) {
            this.SetFreezeEventsAsync(ConsumerID, FreezeEvents, null);
        }
        
        public void SetFreezeEventsAsync(string ConsumerID, bool FreezeEvents, object userState) {
            if ((this.onBeginSetFreezeEventsDelegate == null)) {
                this.onBeginSetFreezeEventsDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginSetFreezeEvents);
            }
            if ((this.onEndSetFreezeEventsDelegate == null)) {
                this.onEndSetFreezeEventsDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndSetFreezeEvents);
            }
            if ((this.onSetFreezeEventsCompletedDelegate == null)) {
                this.onSetFreezeEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFreezeEventsCompleted);
            }
            base.InvokeAsync(this.onBeginSetFreezeEventsDelegate, new object[] {
                        ConsumerID,
                        FreezeEvents}, this.onEndSetFreezeEventsDelegate, this.onSetFreezeEventsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetPowerNotify(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPowerNotify(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PowerNotification Scanner.EndGetPowerNotify(System.IAsyncResult result) {
            return base.Channel.EndGetPowerNotify(result);
        }
        
        private System.IAsyncResult OnBeginGetPowerNotify(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetPowerNotify(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetPowerNotify(System.IAsyncResult result) {
            PowerNotification retVal = ((Scanner)(this)).EndGetPowerNotify(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPowerNotifyCompleted(object state) {
            if ((this.GetPowerNotifyCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPowerNotifyCompleted(this, new GetPowerNotifyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPowerNotifyAsync(string ConsumerID) {
            this.GetPowerNotifyAsync(ConsumerID, null);
        }
        
        public void GetPowerNotifyAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPowerNotifyDelegate == null)) {
                this.onBeginGetPowerNotifyDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetPowerNotify);
            }
            if ((this.onEndGetPowerNotifyDelegate == null)) {
                this.onEndGetPowerNotifyDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetPowerNotify);
            }
            if ((this.onGetPowerNotifyCompletedDelegate == null)) {
                this.onGetPowerNotifyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPowerNotifyCompleted);
            }
            base.InvokeAsync(this.onBeginGetPowerNotifyDelegate, new object[] {
                        ConsumerID}, this.onEndGetPowerNotifyDelegate, this.onGetPowerNotifyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginSetPowerNotify(string ConsumerID, PowerNotification PowerNotify, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPowerNotify(ConsumerID, PowerNotify, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndSetPowerNotify(System.IAsyncResult result) {
            base.Channel.EndSetPowerNotify(result);
        }
        
        private System.IAsyncResult OnBeginSetPowerNotify(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            PowerNotification PowerNotify = ((PowerNotification)(inValues[1]));
            return ((Scanner)(this)).BeginSetPowerNotify(ConsumerID, PowerNotify, callback, asyncState);
        }
        
        private object[] OnEndSetPowerNotify(System.IAsyncResult result) {
            ((Scanner)(this)).EndSetPowerNotify(result);
            return null;
        }
        
        private void OnSetPowerNotifyCompleted(object state) {
            if ((this.SetPowerNotifyCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPowerNotifyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPowerNotifyAsync(string ConsumerID, PowerNotification PowerNotify) {
            this.SetPowerNotifyAsync(ConsumerID, PowerNotify, null);
        }
        
        public void SetPowerNotifyAsync(string ConsumerID, PowerNotification PowerNotify, object userState) {
            if ((this.onBeginSetPowerNotifyDelegate == null)) {
                this.onBeginSetPowerNotifyDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginSetPowerNotify);
            }
            if ((this.onEndSetPowerNotifyDelegate == null)) {
                this.onEndSetPowerNotifyDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndSetPowerNotify);
            }
            if ((this.onSetPowerNotifyCompletedDelegate == null)) {
                this.onSetPowerNotifyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPowerNotifyCompleted);
            }
            base.InvokeAsync(this.onBeginSetPowerNotifyDelegate, new object[] {
                        ConsumerID,
                        PowerNotify}, this.onEndSetPowerNotifyDelegate, this.onSetPowerNotifyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetPowerState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPowerState(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PowerState Scanner.EndGetPowerState(System.IAsyncResult result) {
            return base.Channel.EndGetPowerState(result);
        }
        
        private System.IAsyncResult OnBeginGetPowerState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetPowerState(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetPowerState(System.IAsyncResult result) {
            PowerState retVal = ((Scanner)(this)).EndGetPowerState(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPowerStateCompleted(object state) {
            if ((this.GetPowerStateCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPowerStateCompleted(this, new GetPowerStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPowerStateAsync(string ConsumerID) {
            this.GetPowerStateAsync(ConsumerID, null);
        }
        
        public void GetPowerStateAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPowerStateDelegate == null)) {
                this.onBeginGetPowerStateDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetPowerState);
            }
            if ((this.onEndGetPowerStateDelegate == null)) {
                this.onEndGetPowerStateDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetPowerState);
            }
            if ((this.onGetPowerStateCompletedDelegate == null)) {
                this.onGetPowerStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPowerStateCompleted);
            }
            base.InvokeAsync(this.onBeginGetPowerStateDelegate, new object[] {
                        ConsumerID}, this.onEndGetPowerStateDelegate, this.onGetPowerStateCompletedDelegate, userState);
        }
    }
}
