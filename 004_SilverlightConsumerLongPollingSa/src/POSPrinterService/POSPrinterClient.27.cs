namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {

        public void GetDeviceEnabledAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDeviceEnabledDelegate == null)) {
                this.onBeginGetDeviceEnabledDelegate = new BeginOperationDelegate(this.OnBeginGetDeviceEnabled);
            }
            if ((this.onEndGetDeviceEnabledDelegate == null)) {
                this.onEndGetDeviceEnabledDelegate = new EndOperationDelegate(this.OnEndGetDeviceEnabled);
            }
            if ((this.onGetDeviceEnabledCompletedDelegate == null)) {
                this.onGetDeviceEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceEnabledCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeviceEnabledDelegate, new object[] {
                        ConsumerID}, this.onEndGetDeviceEnabledDelegate, this.onGetDeviceEnabledCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetDeviceEnabled(string ConsumerID, bool DeviceEnabled, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDeviceEnabled(ConsumerID, DeviceEnabled, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetDeviceEnabled(System.IAsyncResult result) {
            base.Channel.EndSetDeviceEnabled(result);
        }
        
        private System.IAsyncResult OnBeginSetDeviceEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool DeviceEnabled = ((bool)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetDeviceEnabled(ConsumerID, DeviceEnabled, callback, asyncState);
        }
        
        private object[] OnEndSetDeviceEnabled(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetDeviceEnabled(result);
            return null;
        }
        
        private void OnSetDeviceEnabledCompleted(object state) {
            if ((this.SetDeviceEnabledCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetDeviceEnabledCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetDeviceEnabledAsync(string ConsumerID, bool DeviceEnabled) {
            this.SetDeviceEnabledAsync(ConsumerID, DeviceEnabled, null);
        }
        
        public void SetDeviceEnabledAsync(string ConsumerID, bool DeviceEnabled, object userState) {
            if ((this.onBeginSetDeviceEnabledDelegate == null)) {
                this.onBeginSetDeviceEnabledDelegate = new BeginOperationDelegate(this.OnBeginSetDeviceEnabled);
            }
            if ((this.onEndSetDeviceEnabledDelegate == null)) {
                this.onEndSetDeviceEnabledDelegate = new EndOperationDelegate(this.OnEndSetDeviceEnabled);
            }
            if ((this.onSetDeviceEnabledCompletedDelegate == null)) {
                this.onSetDeviceEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDeviceEnabledCompleted);
            }
            base.InvokeAsync(this.onBeginSetDeviceEnabledDelegate, new object[] {
                        ConsumerID,
                        DeviceEnabled}, this.onEndSetDeviceEnabledDelegate, this.onSetDeviceEnabledCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetFreezeEvents(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFreezeEvents(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetFreezeEvents(System.IAsyncResult result) {
            return base.Channel.EndGetFreezeEvents(result);
        }
        
        private System.IAsyncResult OnBeginGetFreezeEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetFreezeEvents(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetFreezeEvents(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetFreezeEvents(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFreezeEventsCompleted(object state) {
            if ((this.GetFreezeEventsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFreezeEventsCompleted(this, new GetFreezeEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFreezeEventsAsync(string ConsumerID) {
            this.GetFreezeEventsAsync(ConsumerID, null);
        }
        
        public void GetFreezeEventsAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetFreezeEventsDelegate == null)) {
                this.onBeginGetFreezeEventsDelegate = new BeginOperationDelegate(this.OnBeginGetFreezeEvents);
            }
            if ((this.onEndGetFreezeEventsDelegate == null)) {
                this.onEndGetFreezeEventsDelegate = new EndOperationDelegate(this.OnEndGetFreezeEvents);
            }
            if ((this.onGetFreezeEventsCompletedDelegate == null)) {
                this.onGetFreezeEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFreezeEventsCompleted);
            }
            base.InvokeAsync(this.onBeginGetFreezeEventsDelegate, new object[] {
                        ConsumerID}, this.onEndGetFreezeEventsDelegate, this.onGetFreezeEventsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetFreezeEvents(string ConsumerID, bool FreezeEvents, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFreezeEvents(ConsumerID, FreezeEvents, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetFreezeEvents(System.IAsyncResult result) {
            base.Channel.EndSetFreezeEvents(result);
        }
        
        private System.IAsyncResult OnBeginSetFreezeEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool FreezeEvents = ((bool)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetFreezeEvents(ConsumerID, FreezeEvents, callback, asyncState);
        }
        
        private object[] OnEndSetFreezeEvents(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetFreezeEvents(result);
            return null;
        }
        
        private void OnSetFreezeEventsCompleted(object state) {
            if ((this.SetFreezeEventsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetFreezeEventsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetFreezeEventsAsync(string ConsumerID, bool FreezeEvents) {
            this.SetFreezeEventsAsync(ConsumerID, FreezeEvents, null);
        }
        
        public void SetFreezeEventsAsync(string ConsumerID, bool FreezeEvents, object userState) {
            if ((this.onBeginSetFreezeEventsDelegate == null)) {
                this.onBeginSetFreezeEventsDelegate = new BeginOperationDelegate(this.OnBeginSetFreezeEvents);
            }
            if ((this.onEndSetFreezeEventsDelegate == null)) {
                this.onEndSetFreezeEventsDelegate = new EndOperationDelegate(this.OnEndSetFreezeEvents);
            }
            if ((this.onSetFreezeEventsCompletedDelegate == null)) {
                this.onSetFreezeEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFreezeEventsCompleted);
            }
            base.InvokeAsync(this.onBeginSetFreezeEventsDelegate, new object[] {
                        ConsumerID,
                        FreezeEvents}, this.onEndSetFreezeEventsDelegate, this.onSetFreezeEventsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetOutputID(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOutputID(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetOutputID(System.IAsyncResult result) {
            return base.Channel.EndGetOutputID(result);
        }
        
        private System.IAsyncResult OnBeginGetOutputID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetOutputID(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetOutputID(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetOutputID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOutputIDCompleted(object state) {
            if ((this.GetOutputIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOutputIDCompleted(this, new GetOutputIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOutputIDAsync(string ConsumerID) {
            this.GetOutputIDAsync(ConsumerID, null);
        }
        
        public void GetOutputIDAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetOutputIDDelegate == null)) {
                this.onBeginGetOutputIDDelegate = new BeginOperationDelegate(this.OnBeginGetOutputID);
            }
            if ((this.onEndGetOutputIDDelegate == null)) {
                this.onEndGetOutputIDDelegate = new EndOperationDelegate(this.OnEndGetOutputID);
            }
            if ((this.onGetOutputIDCompletedDelegate == null)) {
                this.onGetOutputIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutputIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetOutputIDDelegate, new object[] {
                        ConsumerID}, this.onEndGetOutputIDDelegate, this.onGetOutputIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPowerNotify(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPowerNotify(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PowerNotification POSPrinter.EndGetPowerNotify(System.IAsyncResult result) {
            return base.Channel.EndGetPowerNotify(result);
        }
        
        private System.IAsyncResult OnBeginGetPowerNotify(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPowerNotify(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetPowerNotify(System.IAsyncResult result) {
            PowerNotification retVal = ((POSPrinter)(this)).EndGetPowerNotify(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPowerNotifyCompleted(object state) {
            if ((this.GetPowerNotifyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPowerNotifyCompleted(this, new GetPowerNotifyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPowerNotifyAsync(string ConsumerID) {
            this.GetPowerNotifyAsync(ConsumerID, null);
        }
        
        public void GetPowerNotifyAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPowerNotifyDelegate == null)) {
                this.onBeginGetPowerNotifyDelegate = new BeginOperationDelegate(this.OnBeginGetPowerNotify);
            }
            if ((this.onEndGetPowerNotifyDelegate == null)) {
                this.onEndGetPowerNotifyDelegate = new EndOperationDelegate(this.OnEndGetPowerNotify);
            }
            if ((this.onGetPowerNotifyCompletedDelegate == null)) {
                this.onGetPowerNotifyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPowerNotifyCompleted);
            }
            base.InvokeAsync(this.onBeginGetPowerNotifyDelegate, new object[] {
                        ConsumerID}, this.onEndGetPowerNotifyDelegate, this.onGetPowerNotifyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetPowerNotify(string ConsumerID, PowerNotification PowerNotify, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPowerNotify(ConsumerID, PowerNotify, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetPowerNotify(System.IAsyncResult result) {
            base.Channel.EndSetPowerNotify(result);
        }
        
        private System.IAsyncResult OnBeginSetPowerNotify(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            PowerNotification PowerNotify = ((PowerNotification)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetPowerNotify(ConsumerID, PowerNotify, callback, asyncState);
        }
        
        private object[] OnEndSetPowerNotify(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetPowerNotify(result);
            return null;
        }
        
        private void OnSetPowerNotifyCompleted(object state) {
            if ((this.SetPowerNotifyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetPowerNotifyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPowerNotifyAsync(string ConsumerID, PowerNotification PowerNotify) {
            this.SetPowerNotifyAsync(ConsumerID, PowerNotify, null);
        }
        
        public void SetPowerNotifyAsync(string ConsumerID, PowerNotification PowerNotify, object userState) {
            if ((this.onBeginSetPowerNotifyDelegate == null)) {
                this.onBeginSetPowerNotifyDelegate = new BeginOperationDelegate(this.OnBeginSetPowerNotify);
            }
            if ((this.onEndSetPowerNotifyDelegate == null)) {
                this.onEndSetPowerNotifyDelegate = new EndOperationDelegate(this.OnEndSetPowerNotify);
            }
            if ((this.onSetPowerNotifyCompletedDelegate == null)) {
                this.onSetPowerNotifyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPowerNotifyCompleted);
            }
            base.InvokeAsync(this.onBeginSetPowerNotifyDelegate, new object[] {
                        ConsumerID,
                        PowerNotify}, this.onEndSetPowerNotifyDelegate, this.onSetPowerNotifyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPowerState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPowerState(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PowerState POSPrinter.EndGetPowerState(System.IAsyncResult result) {
            return base.Channel.EndGetPowerState(result);
        }
        
        private System.IAsyncResult OnBeginGetPowerState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPowerState(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetPowerState(System.IAsyncResult result) {
            PowerState retVal = ((POSPrinter)(this)).EndGetPowerState(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPowerStateCompleted(object state) {
            if ((this.GetPowerStateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPowerStateCompleted(this, new GetPowerStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPowerStateAsync(string ConsumerID) {
            this.GetPowerStateAsync(ConsumerID, null);
        }
        
        public void GetPowerStateAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPowerStateDelegate == null)) {
                this.onBeginGetPowerStateDelegate = new BeginOperationDelegate(this.OnBeginGetPowerState);
            }
            if ((this.onEndGetPowerStateDelegate == null)) {
                this.onEndGetPowerStateDelegate = new EndOperationDelegate(this.OnEndGetPowerState);
            }
            if ((this.onGetPowerStateCompletedDelegate == null)) {
                this.onGetPowerStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPowerStateCompleted);
            }
            base.InvokeAsync(this.onBeginGetPowerStateDelegate, new object[] {
                        ConsumerID}, this.onEndGetPowerStateDelegate, this.onGetPowerStateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetState(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ControlState POSPrinter.EndGetState(System.IAsyncResult result) {
            return base.Channel.EndGetState(result);
        }
        
        private System.IAsyncResult OnBeginGetState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetState(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetState(System.IAsyncResult result) {
            ControlState retVal = ((POSPrinter)(this)).EndGetState(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetStateCompleted(object state) {
            if ((this.GetStateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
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
        System.IAsyncResult POSPrinter.BeginGetDeviceControlDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceControlDescription(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string POSPrinter.EndGetDeviceControlDescription(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceControlDescription(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceControlDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetDeviceControlDescription(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceControlDescription(System.IAsyncResult result) {
            string retVal = ((POSPrinter)(this)).EndGetDeviceControlDescription(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceControlDescriptionCompleted(object state) {
            if ((this.GetDeviceControlDescriptionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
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
        System.IAsyncResult POSPrinter.BeginGetDeviceControlVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceControlVersion(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UposVersion POSPrinter.EndGetDeviceControlVersion(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceControlVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceControlVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetDeviceControlVersion(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceControlVersion(System.IAsyncResult result) {
            UposVersion retVal = ((POSPrinter)(this)).EndGetDeviceControlVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceControlVersionCompleted(object state) {
            if ((this.GetDeviceControlVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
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
        System.IAsyncResult POSPrinter.BeginGetDeviceServiceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceServiceDescription(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string POSPrinter.EndGetDeviceServiceDescription(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceServiceDescription(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceServiceDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetDeviceServiceDescription(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceServiceDescription(System.IAsyncResult result) {
            string retVal = ((POSPrinter)(this)).EndGetDeviceServiceDescription(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceServiceDescriptionCompleted(object state) {
            if ((this.GetDeviceServiceDescriptionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceServiceDescriptionCompleted(this, new GetDeviceServiceDescriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeviceServiceDescriptionAsync(string ConsumerID) {
            this.GetDeviceServiceDescriptionAsync(ConsumerID, null);
        }
    }
}
