namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        
        public void SetJrnLineSpacingAsync(string ConsumerID, int JrnLineSpacing, object userState) {
            if ((this.onBeginSetJrnLineSpacingDelegate == null)) {
                this.onBeginSetJrnLineSpacingDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginSetJrnLineSpacing);
            }
            if ((this.onEndSetJrnLineSpacingDelegate == null)) {
                this.onEndSetJrnLineSpacingDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndSetJrnLineSpacing);
            }
            if ((this.onSetJrnLineSpacingCompletedDelegate == null)) {
                this.onSetJrnLineSpacingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetJrnLineSpacingCompleted);
            }
            base.InvokeAsync(this.onBeginSetJrnLineSpacingDelegate, new object[] {
                        ConsumerID,
                        JrnLineSpacing}, this.onEndSetJrnLineSpacingDelegate, this.onSetJrnLineSpacingCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetJrnLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnLineWidth(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetJrnLineWidth(System.IAsyncResult result) {
            return base.Channel.EndGetJrnLineWidth(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnLineWidth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetJrnLineWidth(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetJrnLineWidth(System.IAsyncResult result) {
            int retVal = ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetJrnLineWidth(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetJrnLineWidthCompleted(object state) {
            if ((this.GetJrnLineWidthCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnLineWidthCompleted(this, new GetJrnLineWidthCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnLineWidthAsync(string ConsumerID) {
            this.GetJrnLineWidthAsync(ConsumerID, null);
        }
        
        public void GetJrnLineWidthAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnLineWidthDelegate == null)) {
                this.onBeginGetJrnLineWidthDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnLineWidth);
            }
            if ((this.onEndGetJrnLineWidthDelegate == null)) {
                this.onEndGetJrnLineWidthDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndGetJrnLineWidth);
            }
            if ((this.onGetJrnLineWidthCompletedDelegate == null)) {
                this.onGetJrnLineWidthCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnLineWidthCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnLineWidthDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnLineWidthDelegate, this.onGetJrnLineWidthCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetJrnLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnLetterQuality(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetJrnLetterQuality(System.IAsyncResult result) {
            return base.Channel.EndGetJrnLetterQuality(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnLetterQuality(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetJrnLetterQuality(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetJrnLetterQuality(System.IAsyncResult result) {
            bool retVal = ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetJrnLetterQuality(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetJrnLetterQualityCompleted(object state) {
            if ((this.GetJrnLetterQualityCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnLetterQualityCompleted(this, new GetJrnLetterQualityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnLetterQualityAsync(string ConsumerID) {
            this.GetJrnLetterQualityAsync(ConsumerID, null);
        }
        
        public void GetJrnLetterQualityAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnLetterQualityDelegate == null)) {
                this.onBeginGetJrnLetterQualityDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnLetterQuality);
            }
            if ((this.onEndGetJrnLetterQualityDelegate == null)) {
                this.onEndGetJrnLetterQualityDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndGetJrnLetterQuality);
            }
            if ((this.onGetJrnLetterQualityCompletedDelegate == null)) {
                this.onGetJrnLetterQualityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnLetterQualityCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnLetterQualityDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnLetterQualityDelegate, this.onGetJrnLetterQualityCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetJrnLetterQuality(string ConsumerID, bool JrnLetterQuality, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetJrnLetterQuality(ConsumerID, JrnLetterQuality, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetJrnLetterQuality(System.IAsyncResult result) {
            base.Channel.EndSetJrnLetterQuality(result);
        }
        
        private System.IAsyncResult OnBeginSetJrnLetterQuality(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool JrnLetterQuality = ((bool)(inValues[1]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetJrnLetterQuality(ConsumerID, JrnLetterQuality, callback, asyncState);
        }
        
        private object[] OnEndSetJrnLetterQuality(System.IAsyncResult result) {
            ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetJrnLetterQuality(result);
            return null;
        }
        
        private void OnSetJrnLetterQualityCompleted(object state) {
            if ((this.SetJrnLetterQualityCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetJrnLetterQualityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetJrnLetterQualityAsync(string ConsumerID, bool JrnLetterQuality) {
            this.SetJrnLetterQualityAsync(ConsumerID, JrnLetterQuality, null);
        }
        
        public void SetJrnLetterQualityAsync(string ConsumerID, bool JrnLetterQuality, object userState) {
            if ((this.onBeginSetJrnLetterQualityDelegate == null)) {
                this.onBeginSetJrnLetterQualityDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginSetJrnLetterQuality);
            }
            if ((this.onEndSetJrnLetterQualityDelegate == null)) {
                this.onEndSetJrnLetterQualityDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndSetJrnLetterQuality);
            }
            if ((this.onSetJrnLetterQualityCompletedDelegate == null)) {
                this.onSetJrnLetterQualityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetJrnLetterQualityCompleted);
            }
            base.InvokeAsync(this.onBeginSetJrnLetterQualityDelegate, new object[] {
                        ConsumerID,
                        JrnLetterQuality}, this.onEndSetJrnLetterQualityDelegate, this.onSetJrnLetterQualityCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetJrnEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnEmpty(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetJrnEmpty(System.IAsyncResult result) {
            return base.Channel.EndGetJrnEmpty(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnEmpty(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetJrnEmpty(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetJrnEmpty(System.IAsyncResult result) {
            bool retVal = ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetJrnEmpty(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetJrnEmptyCompleted(object state) {
            if ((this.GetJrnEmptyCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnEmptyCompleted(this, new GetJrnEmptyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnEmptyAsync(string ConsumerID) {
            this.GetJrnEmptyAsync(ConsumerID, null);
        }
        
        public void GetJrnEmptyAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnEmptyDelegate == null)) {
                this.onBeginGetJrnEmptyDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnEmpty);
            }
            if ((this.onEndGetJrnEmptyDelegate == null)) {
                this.onEndGetJrnEmptyDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndGetJrnEmpty);
            }
            if ((this.onGetJrnEmptyCompletedDelegate == null)) {
                this.onGetJrnEmptyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnEmptyCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnEmptyDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnEmptyDelegate, this.onGetJrnEmptyCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetJrnNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnNearEnd(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetJrnNearEnd(System.IAsyncResult result) {
            return base.Channel.EndGetJrnNearEnd(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnNearEnd(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetJrnNearEnd(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetJrnNearEnd(System.IAsyncResult result) {
            bool retVal = ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetJrnNearEnd(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetJrnNearEndCompleted(object state) {
            if ((this.GetJrnNearEndCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnNearEndCompleted(this, new GetJrnNearEndCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnNearEndAsync(string ConsumerID) {
            this.GetJrnNearEndAsync(ConsumerID, null);
        }
        
        public void GetJrnNearEndAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnNearEndDelegate == null)) {
                this.onBeginGetJrnNearEndDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnNearEnd);
            }
            if ((this.onEndGetJrnNearEndDelegate == null)) {
                this.onEndGetJrnNearEndDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndGetJrnNearEnd);
            }
            if ((this.onGetJrnNearEndCompletedDelegate == null)) {
                this.onGetJrnNearEndCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnNearEndCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnNearEndDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnNearEndDelegate, this.onGetJrnNearEndCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetJrnCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnCartridgeState(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetJrnCartridgeState(System.IAsyncResult result) {
            return base.Channel.EndGetJrnCartridgeState(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnCartridgeState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetJrnCartridgeState(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetJrnCartridgeState(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates retVal = ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetJrnCartridgeState(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetJrnCartridgeStateCompleted(object state) {
            if ((this.GetJrnCartridgeStateCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnCartridgeStateCompleted(this, new GetJrnCartridgeStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnCartridgeStateAsync(string ConsumerID) {
            this.GetJrnCartridgeStateAsync(ConsumerID, null);
        }
        
        public void GetJrnCartridgeStateAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnCartridgeStateDelegate == null)) {
                this.onBeginGetJrnCartridgeStateDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnCartridgeState);
            }
            if ((this.onEndGetJrnCartridgeStateDelegate == null)) {
                this.onEndGetJrnCartridgeStateDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndGetJrnCartridgeState);
            }
            if ((this.onGetJrnCartridgeStateCompletedDelegate == null)) {
                this.onGetJrnCartridgeStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnCartridgeStateCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnCartridgeStateDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnCartridgeStateDelegate, this.onGetJrnCartridgeStateCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetJrnCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnCurrentCartridge(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetJrnCurrentCartridge(System.IAsyncResult result) {
            return base.Channel.EndGetJrnCurrentCartridge(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnCurrentCartridge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetJrnCurrentCartridge(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetJrnCurrentCartridge(System.IAsyncResult result) {
            int retVal = ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetJrnCurrentCartridge(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetJrnCurrentCartridgeCompleted(object state) {
            if ((this.GetJrnCurrentCartridgeCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnCurrentCartridgeCompleted(this, new GetJrnCurrentCartridgeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnCurrentCartridgeAsync(string ConsumerID) {
            this.GetJrnCurrentCartridgeAsync(ConsumerID, null);
        }
        
        public void GetJrnCurrentCartridgeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnCurrentCartridgeDelegate == null)) {
                this.onBeginGetJrnCurrentCartridgeDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnCurrentCartridge);
            }
            if ((this.onEndGetJrnCurrentCartridgeDelegate == null)) {
                this.onEndGetJrnCurrentCartridgeDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndGetJrnCurrentCartridge);
            }
            if ((this.onGetJrnCurrentCartridgeCompletedDelegate == null)) {
                this.onGetJrnCurrentCartridgeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnCurrentCartridgeCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnCurrentCartridgeDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnCurrentCartridgeDelegate, this.onGetJrnCurrentCartridgeCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetJrnCurrentCartridge(string ConsumerID, int JrnCurrentCartridge, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetJrnCurrentCartridge(ConsumerID, JrnCurrentCartridge, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetJrnCurrentCartridge(System.IAsyncResult result) {
            base.Channel.EndSetJrnCurrentCartridge(result);
        }
        
        private System.IAsyncResult OnBeginSetJrnCurrentCartridge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int JrnCurrentCartridge = ((int)(inValues[1]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetJrnCurrentCartridge(ConsumerID, JrnCurrentCartridge, callback, asyncState);
        }
        
        private object[] OnEndSetJrnCurrentCartridge(System.IAsyncResult result) {
            ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetJrnCurrentCartridge(result);
            return null;
        }
        
        private void OnSetJrnCurrentCartridgeCompleted(object state) {
            if ((this.SetJrnCurrentCartridgeCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetJrnCurrentCartridgeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetJrnCurrentCartridgeAsync(string ConsumerID, int JrnCurrentCartridge) {
            this.SetJrnCurrentCartridgeAsync(ConsumerID, JrnCurrentCartridge, null);
        }
        
        public void SetJrnCurrentCartridgeAsync(string ConsumerID, int JrnCurrentCartridge, object userState) {
            if ((this.onBeginSetJrnCurrentCartridgeDelegate == null)) {
                this.onBeginSetJrnCurrentCartridgeDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginSetJrnCurrentCartridge);
            }
            if ((this.onEndSetJrnCurrentCartridgeDelegate == null)) {
                this.onEndSetJrnCurrentCartridgeDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndSetJrnCurrentCartridge);
            }
            if ((this.onSetJrnCurrentCartridgeCompletedDelegate == null)) {
                this.onSetJrnCurrentCartridgeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetJrnCurrentCartridgeCompleted);
            }
            base.InvokeAsync(this.onBeginSetJrnCurrentCartridgeDelegate, new object[] {
                        ConsumerID,
                        JrnCurrentCartridge}, this.onEndSetJrnCurrentCartridgeDelegate, this.onSetJrnCurrentCartridgeCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetRecLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecLineChars(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetRecLineChars(System.IAsyncResult result) {
            return base.Channel.EndGetRecLineChars(result);
        }
        
        private System.IAsyncResult OnBeginGetRecLineChars(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetRecLineChars(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetRecLineChars(System.IAsyncResult result) {
            int retVal = ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetRecLineChars(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRecLineCharsCompleted(object state) {
            if ((this.GetRecLineCharsCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecLineCharsCompleted(this, new GetRecLineCharsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRecLineCharsAsync(string ConsumerID) {
            this.GetRecLineCharsAsync(ConsumerID, null);
        }
        
        public void GetRecLineCharsAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecLineCharsDelegate == null)) {
                this.onBeginGetRecLineCharsDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecLineChars);
            }
            if ((this.onEndGetRecLineCharsDelegate == null)) {
                this.onEndGetRecLineCharsDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndGetRecLineChars);
            }
            if ((this.onGetRecLineCharsCompletedDelegate == null)) {
                this.onGetRecLineCharsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecLineCharsCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecLineCharsDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecLineCharsDelegate, this.onGetRecLineCharsCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetRecLineChars(string ConsumerID, int RecLineChars, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRecLineChars(ConsumerID, RecLineChars, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetRecLineChars(System.IAsyncResult result) {
            base.Channel.EndSetRecLineChars(result);
        }
        
        private System.IAsyncResult OnBeginSetRecLineChars(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int RecLineChars = ((int)(inValues[1]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetRecLineChars(ConsumerID, RecLineChars, callback, asyncState);
        }
        
        private object[] OnEndSetRecLineChars(System.IAsyncResult result) {
            ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetRecLineChars(result);
            return null;
        }
        
        private void OnSetRecLineCharsCompleted(object state) {
            if ((this.SetRecLineCharsCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetRecLineCharsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetRecLineCharsAsync(string ConsumerID, int RecLineChars) {
            this.SetRecLineCharsAsync(ConsumerID, RecLineChars, null);
        }
        
        public void SetRecLineCharsAsync(string ConsumerID, int RecLineChars, object userState) {
            if ((this.onBeginSetRecLineCharsDelegate == null)) {
                this.onBeginSetRecLineCharsDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.BeginOperationDelegate(this.OnBeginSetRecLineChars);
            }
            if ((this.onEndSetRecLineCharsDelegate == null)) {
                this.onEndSetRecLineCharsDelegate = new System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.EndOperationDelegate(this.OnEndSetRecLineChars);
            }
            if ((this.onSetRecLineCharsCompletedDelegate == null)) {
                this.onSetRecLineCharsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRecLineCharsCompleted);
            }
            base.InvokeAsync(this.onBeginSetRecLineCharsDelegate, new object[] {
                        ConsumerID,
                        RecLineChars}, this.onEndSetRecLineCharsDelegate, this.onSetRecLineCharsCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetRecLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecLineCharsList(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetRecLineCharsList(System.IAsyncResult result) {
            return base.Channel.EndGetRecLineCharsList(result);
        }
        
        private System.IAsyncResult OnBeginGetRecLineCharsList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetRecLineCharsList(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetRecLineCharsList(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList retVal = ((global::Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetRecLineCharsList(result);
            return new object[] {
                    retVal};
        }
    }
}
