namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        
        public void GetSlpCartridgeStateAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpCartridgeStateDelegate == null)) {
                this.onBeginGetSlpCartridgeStateDelegate = new BeginOperationDelegate(this.OnBeginGetSlpCartridgeState);
            }
            if ((this.onEndGetSlpCartridgeStateDelegate == null)) {
                this.onEndGetSlpCartridgeStateDelegate = new EndOperationDelegate(this.OnEndGetSlpCartridgeState);
            }
            if ((this.onGetSlpCartridgeStateCompletedDelegate == null)) {
                this.onGetSlpCartridgeStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpCartridgeStateCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpCartridgeStateDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpCartridgeStateDelegate, this.onGetSlpCartridgeStateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpCurrentCartridge(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpCurrentCartridge(System.IAsyncResult result) {
            return base.Channel.EndGetSlpCurrentCartridge(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpCurrentCartridge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetSlpCurrentCartridge(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpCurrentCartridge(System.IAsyncResult result) {
            int retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetSlpCurrentCartridge(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpCurrentCartridgeCompleted(object state) {
            if ((this.GetSlpCurrentCartridgeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpCurrentCartridgeCompleted(this, new GetSlpCurrentCartridgeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpCurrentCartridgeAsync(string ConsumerID) {
            this.GetSlpCurrentCartridgeAsync(ConsumerID, null);
        }
        
        public void GetSlpCurrentCartridgeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpCurrentCartridgeDelegate == null)) {
                this.onBeginGetSlpCurrentCartridgeDelegate = new BeginOperationDelegate(this.OnBeginGetSlpCurrentCartridge);
            }
            if ((this.onEndGetSlpCurrentCartridgeDelegate == null)) {
                this.onEndGetSlpCurrentCartridgeDelegate = new EndOperationDelegate(this.OnEndGetSlpCurrentCartridge);
            }
            if ((this.onGetSlpCurrentCartridgeCompletedDelegate == null)) {
                this.onGetSlpCurrentCartridgeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpCurrentCartridgeCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpCurrentCartridgeDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpCurrentCartridgeDelegate, this.onGetSlpCurrentCartridgeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetSlpCurrentCartridge(string ConsumerID, int SlpCurrentCartridge, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSlpCurrentCartridge(ConsumerID, SlpCurrentCartridge, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetSlpCurrentCartridge(System.IAsyncResult result) {
            base.Channel.EndSetSlpCurrentCartridge(result);
        }
        
        private System.IAsyncResult OnBeginSetSlpCurrentCartridge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int SlpCurrentCartridge = ((int)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetSlpCurrentCartridge(ConsumerID, SlpCurrentCartridge, callback, asyncState);
        }
        
        private object[] OnEndSetSlpCurrentCartridge(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetSlpCurrentCartridge(result);
            return null;
        }
        
        private void OnSetSlpCurrentCartridgeCompleted(object state) {
            if ((this.SetSlpCurrentCartridgeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetSlpCurrentCartridgeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSlpCurrentCartridgeAsync(string ConsumerID, int SlpCurrentCartridge) {
            this.SetSlpCurrentCartridgeAsync(ConsumerID, SlpCurrentCartridge, null);
        }
        
        public void SetSlpCurrentCartridgeAsync(string ConsumerID, int SlpCurrentCartridge, object userState) {
            if ((this.onBeginSetSlpCurrentCartridgeDelegate == null)) {
                this.onBeginSetSlpCurrentCartridgeDelegate = new BeginOperationDelegate(this.OnBeginSetSlpCurrentCartridge);
            }
            if ((this.onEndSetSlpCurrentCartridgeDelegate == null)) {
                this.onEndSetSlpCurrentCartridgeDelegate = new EndOperationDelegate(this.OnEndSetSlpCurrentCartridge);
            }
            if ((this.onSetSlpCurrentCartridgeCompletedDelegate == null)) {
                this.onSetSlpCurrentCartridgeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSlpCurrentCartridgeCompleted);
            }
            base.InvokeAsync(this.onBeginSetSlpCurrentCartridgeDelegate, new object[] {
                        ConsumerID,
                        SlpCurrentCartridge}, this.onEndSetSlpCurrentCartridgeDelegate, this.onSetSlpCurrentCartridgeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginClaim(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaim(ConsumerID, Timeout, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndClaim(System.IAsyncResult result) {
            base.Channel.EndClaim(result);
        }
        
        private System.IAsyncResult OnBeginClaim(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int Timeout = ((int)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginClaim(ConsumerID, Timeout, callback, asyncState);
        }
        
        private object[] OnEndClaim(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndClaim(result);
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
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginRelease(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRelease(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndRelease(System.IAsyncResult result) {
            base.Channel.EndRelease(result);
        }
        
        private System.IAsyncResult OnBeginRelease(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginRelease(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndRelease(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndRelease(result);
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
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginCheckHealth(string ConsumerID, HealthCheckLevel Level, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckHealth(ConsumerID, Level, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndCheckHealth(System.IAsyncResult result) {
            base.Channel.EndCheckHealth(result);
        }
        
        private System.IAsyncResult OnBeginCheckHealth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            HealthCheckLevel Level = ((HealthCheckLevel)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginCheckHealth(ConsumerID, Level, callback, asyncState);
        }
        
        private object[] OnEndCheckHealth(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndCheckHealth(result);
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
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginClearOutput(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearOutput(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndClearOutput(System.IAsyncResult result) {
            base.Channel.EndClearOutput(result);
        }
        
        private System.IAsyncResult OnBeginClearOutput(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginClearOutput(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndClearOutput(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndClearOutput(result);
            return null;
        }
        
        private void OnClearOutputCompleted(object state) {
            if ((this.ClearOutputCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClearOutputCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearOutputAsync(string ConsumerID) {
            this.ClearOutputAsync(ConsumerID, null);
        }
        
        public void ClearOutputAsync(string ConsumerID, object userState) {
            if ((this.onBeginClearOutputDelegate == null)) {
                this.onBeginClearOutputDelegate = new BeginOperationDelegate(this.OnBeginClearOutput);
            }
            if ((this.onEndClearOutputDelegate == null)) {
                this.onEndClearOutputDelegate = new EndOperationDelegate(this.OnEndClearOutput);
            }
            if ((this.onClearOutputCompletedDelegate == null)) {
                this.onClearOutputCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearOutputCompleted);
            }
            base.InvokeAsync(this.onBeginClearOutputDelegate, new object[] {
                        ConsumerID}, this.onEndClearOutputDelegate, this.onClearOutputCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginDirectIO(string ConsumerID, int Command, int Data, object Obj, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDirectIO(ConsumerID, Command, Data, Obj, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DirectIOData Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndDirectIO(System.IAsyncResult result) {
            return base.Channel.EndDirectIO(result);
        }
        
        private System.IAsyncResult OnBeginDirectIO(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int Command = ((int)(inValues[1]));
            int Data = ((int)(inValues[2]));
            object Obj = ((object)(inValues[3]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginDirectIO(ConsumerID, Command, Data, Obj, callback, asyncState);
        }
        
        private object[] OnEndDirectIO(System.IAsyncResult result) {
            DirectIOData retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndDirectIO(result);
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
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginCompareFirmwareVersion(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCompareFirmwareVersion(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CompareFirmwareResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndCompareFirmwareVersion(System.IAsyncResult result) {
            return base.Channel.EndCompareFirmwareVersion(result);
        }
        
        private System.IAsyncResult OnBeginCompareFirmwareVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            string FirmwareFileName = ((string)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginCompareFirmwareVersion(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        private object[] OnEndCompareFirmwareVersion(System.IAsyncResult result) {
            CompareFirmwareResult retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndCompareFirmwareVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCompareFirmwareVersionCompleted(object state) {
            if ((this.CompareFirmwareVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CompareFirmwareVersionCompleted(this, new CompareFirmwareVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CompareFirmwareVersionAsync(string ConsumerID, string FirmwareFileName) {
            this.CompareFirmwareVersionAsync(ConsumerID, FirmwareFileName, null);
        }
        
        public void CompareFirmwareVersionAsync(string ConsumerID, string FirmwareFileName, object userState) {
            if ((this.onBeginCompareFirmwareVersionDelegate == null)) {
                this.onBeginCompareFirmwareVersionDelegate = new BeginOperationDelegate(this.OnBeginCompareFirmwareVersion);
            }
            if ((this.onEndCompareFirmwareVersionDelegate == null)) {
                this.onEndCompareFirmwareVersionDelegate = new EndOperationDelegate(this.OnEndCompareFirmwareVersion);
            }
            if ((this.onCompareFirmwareVersionCompletedDelegate == null)) {
                this.onCompareFirmwareVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCompareFirmwareVersionCompleted);
            }
            base.InvokeAsync(this.onBeginCompareFirmwareVersionDelegate, new object[] {
                        ConsumerID,
                        FirmwareFileName}, this.onEndCompareFirmwareVersionDelegate, this.onCompareFirmwareVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginResetStatistics(string ConsumerID, StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndResetStatistics(System.IAsyncResult result) {
            base.Channel.EndResetStatistics(result);
        }
        
        private System.IAsyncResult OnBeginResetStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            StatisticList StatisticsBuffer = ((StatisticList)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginResetStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        private object[] OnEndResetStatistics(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndResetStatistics(result);
            return null;
        }
        
        private void OnResetStatisticsCompleted(object state) {
            if ((this.ResetStatisticsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResetStatisticsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetStatisticsAsync(string ConsumerID, StatisticList StatisticsBuffer) {
            this.ResetStatisticsAsync(ConsumerID, StatisticsBuffer, null);
        }
        
        public void ResetStatisticsAsync(string ConsumerID, StatisticList StatisticsBuffer, object userState) {
            if ((this.onBeginResetStatisticsDelegate == null)) {
                this.onBeginResetStatisticsDelegate = new BeginOperationDelegate(this.OnBeginResetStatistics);
            }
            if ((this.onEndResetStatisticsDelegate == null)) {
                this.onEndResetStatisticsDelegate = new EndOperationDelegate(this.OnEndResetStatistics);
            }
            if ((this.onResetStatisticsCompletedDelegate == null)) {
                this.onResetStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetStatisticsCompleted);
            }
            base.InvokeAsync(this.onBeginResetStatisticsDelegate, new object[] {
                        ConsumerID,
                        StatisticsBuffer}, this.onEndResetStatisticsDelegate, this.onResetStatisticsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginRetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndRetrieveStatistics(System.IAsyncResult result) {
            return base.Channel.EndRetrieveStatistics(result);
        }
        
        private System.IAsyncResult OnBeginRetrieveStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            StatisticList StatisticsBuffer = ((StatisticList)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginRetrieveStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        private object[] OnEndRetrieveStatistics(System.IAsyncResult result) {
            string retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndRetrieveStatistics(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRetrieveStatisticsCompleted(object state) {
            if ((this.RetrieveStatisticsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveStatisticsCompleted(this, new RetrieveStatisticsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RetrieveStatisticsAsync(string ConsumerID, StatisticList StatisticsBuffer) {
            this.RetrieveStatisticsAsync(ConsumerID, StatisticsBuffer, null);
        }
        
        public void RetrieveStatisticsAsync(string ConsumerID, StatisticList StatisticsBuffer, object userState) {
            if ((this.onBeginRetrieveStatisticsDelegate == null)) {
                this.onBeginRetrieveStatisticsDelegate = new BeginOperationDelegate(this.OnBeginRetrieveStatistics);
            }
            if ((this.onEndRetrieveStatisticsDelegate == null)) {
                this.onEndRetrieveStatisticsDelegate = new EndOperationDelegate(this.OnEndRetrieveStatistics);
            }
            if ((this.onRetrieveStatisticsCompletedDelegate == null)) {
                this.onRetrieveStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetrieveStatisticsCompleted);
            }
            base.InvokeAsync(this.onBeginRetrieveStatisticsDelegate, new object[] {
                        ConsumerID,
                        StatisticsBuffer}, this.onEndRetrieveStatisticsDelegate, this.onRetrieveStatisticsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginUpdateFirmware(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateFirmware(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndUpdateFirmware(System.IAsyncResult result) {
            base.Channel.EndUpdateFirmware(result);
        }
        
        private System.IAsyncResult OnBeginUpdateFirmware(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            string FirmwareFileName = ((string)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginUpdateFirmware(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        private object[] OnEndUpdateFirmware(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndUpdateFirmware(result);
            return null;
        }
        
        private void OnUpdateFirmwareCompleted(object state) {
            if ((this.UpdateFirmwareCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateFirmwareCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateFirmwareAsync(string ConsumerID, string FirmwareFileName) {
            this.UpdateFirmwareAsync(ConsumerID, FirmwareFileName, null);
        }
    }
}
