namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPageModeStation(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPageModeStation(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation POSPrinter.EndGetPageModeStation(System.IAsyncResult result) {
            return base.Channel.EndGetPageModeStation(result);
        }
        
        private System.IAsyncResult OnBeginGetPageModeStation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPageModeStation(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetPageModeStation(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation retVal = ((POSPrinter)(this)).EndGetPageModeStation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPageModeStationCompleted(object state) {
            if ((this.GetPageModeStationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPageModeStationCompleted(this, new GetPageModeStationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPageModeStationAsync(string ConsumerID) {
            this.GetPageModeStationAsync(ConsumerID, null);
        }
        
        public void GetPageModeStationAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPageModeStationDelegate == null)) {
                this.onBeginGetPageModeStationDelegate = new BeginOperationDelegate(this.OnBeginGetPageModeStation);
            }
            if ((this.onEndGetPageModeStationDelegate == null)) {
                this.onEndGetPageModeStationDelegate = new EndOperationDelegate(this.OnEndGetPageModeStation);
            }
            if ((this.onGetPageModeStationCompletedDelegate == null)) {
                this.onGetPageModeStationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageModeStationCompleted);
            }
            base.InvokeAsync(this.onBeginGetPageModeStationDelegate, new object[] {
                        ConsumerID}, this.onEndGetPageModeStationDelegate, this.onGetPageModeStationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecRotate180(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecRotate180(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecRotate180(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecRotate180(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecRotate180(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecRotate180(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecRotate180(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecRotate180(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecRotate180Completed(object state) {
            if ((this.GetCapRecRotate180Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecRotate180Completed(this, new GetCapRecRotate180CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapRecRotate180Async(string ConsumerID) {
            this.GetCapRecRotate180Async(ConsumerID, null);
        }
        
        public void GetCapRecRotate180Async(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecRotate180Delegate == null)) {
                this.onBeginGetCapRecRotate180Delegate = new BeginOperationDelegate(this.OnBeginGetCapRecRotate180);
            }
            if ((this.onEndGetCapRecRotate180Delegate == null)) {
                this.onEndGetCapRecRotate180Delegate = new EndOperationDelegate(this.OnEndGetCapRecRotate180);
            }
            if ((this.onGetCapRecRotate180CompletedDelegate == null)) {
                this.onGetCapRecRotate180CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecRotate180Completed);
            }
            base.InvokeAsync(this.onBeginGetCapRecRotate180Delegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecRotate180Delegate, this.onGetCapRecRotate180CompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecStamp(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecStamp(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecStamp(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecStamp(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecStamp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecStamp(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecStamp(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecStamp(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecStampCompleted(object state) {
            if ((this.GetCapRecStampCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecStampCompleted(this, new GetCapRecStampCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapRecStampAsync(string ConsumerID) {
            this.GetCapRecStampAsync(ConsumerID, null);
        }
        
        public void GetCapRecStampAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecStampDelegate == null)) {
                this.onBeginGetCapRecStampDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecStamp);
            }
            if ((this.onEndGetCapRecStampDelegate == null)) {
                this.onEndGetCapRecStampDelegate = new EndOperationDelegate(this.OnEndGetCapRecStamp);
            }
            if ((this.onGetCapRecStampCompletedDelegate == null)) {
                this.onGetCapRecStampCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecStampCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecStampDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecStampDelegate, this.onGetCapRecStampCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecUnderline(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecUnderline(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecUnderline(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecUnderline(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecUnderline(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecUnderline(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecUnderline(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecUnderline(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecUnderlineCompleted(object state) {
            if ((this.GetCapRecUnderlineCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecUnderlineCompleted(this, new GetCapRecUnderlineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapRecUnderlineAsync(string ConsumerID) {
            this.GetCapRecUnderlineAsync(ConsumerID, null);
        }
        
        public void GetCapRecUnderlineAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecUnderlineDelegate == null)) {
                this.onBeginGetCapRecUnderlineDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecUnderline);
            }
            if ((this.onEndGetCapRecUnderlineDelegate == null)) {
                this.onEndGetCapRecUnderlineDelegate = new EndOperationDelegate(this.OnEndGetCapRecUnderline);
            }
            if ((this.onGetCapRecUnderlineCompletedDelegate == null)) {
                this.onGetCapRecUnderlineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecUnderlineCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecUnderlineDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecUnderlineDelegate, this.onGetCapRecUnderlineCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecCartridgeSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecCartridgeSensor(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetCapRecCartridgeSensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecCartridgeSensor(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecCartridgeSensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecCartridgeSensor(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecCartridgeSensor(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetCapRecCartridgeSensor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecCartridgeSensorCompleted(object state) {
            if ((this.GetCapRecCartridgeSensorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecCartridgeSensorCompleted(this, new GetCapRecCartridgeSensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapRecCartridgeSensorAsync(string ConsumerID) {
            this.GetCapRecCartridgeSensorAsync(ConsumerID, null);
        }
        
        public void GetCapRecCartridgeSensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecCartridgeSensorDelegate == null)) {
                this.onBeginGetCapRecCartridgeSensorDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecCartridgeSensor);
            }
            if ((this.onEndGetCapRecCartridgeSensorDelegate == null)) {
                this.onEndGetCapRecCartridgeSensorDelegate = new EndOperationDelegate(this.OnEndGetCapRecCartridgeSensor);
            }
            if ((this.onGetCapRecCartridgeSensorCompletedDelegate == null)) {
                this.onGetCapRecCartridgeSensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecCartridgeSensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecCartridgeSensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecCartridgeSensorDelegate, this.onGetCapRecCartridgeSensorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecColor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecColor(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetCapRecColor(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecColor(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecColor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecColor(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecColor(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetCapRecColor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecColorCompleted(object state) {
            if ((this.GetCapRecColorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecColorCompleted(this, new GetCapRecColorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapRecColorAsync(string ConsumerID) {
            this.GetCapRecColorAsync(ConsumerID, null);
        }
        
        public void GetCapRecColorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecColorDelegate == null)) {
                this.onBeginGetCapRecColorDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecColor);
            }
            if ((this.onEndGetCapRecColorDelegate == null)) {
                this.onEndGetCapRecColorDelegate = new EndOperationDelegate(this.OnEndGetCapRecColor);
            }
            if ((this.onGetCapRecColorCompletedDelegate == null)) {
                this.onGetCapRecColorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecColorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecColorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecColorDelegate, this.onGetCapRecColorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecMarkFeed(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecMarkFeed(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetCapRecMarkFeed(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecMarkFeed(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecMarkFeed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecMarkFeed(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecMarkFeed(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetCapRecMarkFeed(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecMarkFeedCompleted(object state) {
            if ((this.GetCapRecMarkFeedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecMarkFeedCompleted(this, new GetCapRecMarkFeedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapRecMarkFeedAsync(string ConsumerID) {
            this.GetCapRecMarkFeedAsync(ConsumerID, null);
        }
        
        public void GetCapRecMarkFeedAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecMarkFeedDelegate == null)) {
                this.onBeginGetCapRecMarkFeedDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecMarkFeed);
            }
            if ((this.onEndGetCapRecMarkFeedDelegate == null)) {
                this.onEndGetCapRecMarkFeedDelegate = new EndOperationDelegate(this.OnEndGetCapRecMarkFeed);
            }
            if ((this.onGetCapRecMarkFeedCompletedDelegate == null)) {
                this.onGetCapRecMarkFeedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecMarkFeedCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecMarkFeedDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecMarkFeedDelegate, this.onGetCapRecMarkFeedCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecPageMode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecPageMode(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecPageMode(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecPageMode(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecPageMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecPageMode(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecPageMode(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecPageMode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecPageModeCompleted(object state) {
            if ((this.GetCapRecPageModeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecPageModeCompleted(this, new GetCapRecPageModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapRecPageModeAsync(string ConsumerID) {
            this.GetCapRecPageModeAsync(ConsumerID, null);
        }
        
        public void GetCapRecPageModeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecPageModeDelegate == null)) {
                this.onBeginGetCapRecPageModeDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecPageMode);
            }
            if ((this.onEndGetCapRecPageModeDelegate == null)) {
                this.onEndGetCapRecPageModeDelegate = new EndOperationDelegate(this.OnEndGetCapRecPageMode);
            }
            if ((this.onGetCapRecPageModeCompletedDelegate == null)) {
                this.onGetCapRecPageModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecPageModeCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecPageModeDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecPageModeDelegate, this.onGetCapRecPageModeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecRuledLine(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecRuledLine(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetCapRecRuledLine(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecRuledLine(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecRuledLine(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecRuledLine(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecRuledLine(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetCapRecRuledLine(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecRuledLineCompleted(object state) {
            if ((this.GetCapRecRuledLineCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecRuledLineCompleted(this, new GetCapRecRuledLineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapRecRuledLineAsync(string ConsumerID) {
            this.GetCapRecRuledLineAsync(ConsumerID, null);
        }
        
        public void GetCapRecRuledLineAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecRuledLineDelegate == null)) {
                this.onBeginGetCapRecRuledLineDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecRuledLine);
            }
            if ((this.onEndGetCapRecRuledLineDelegate == null)) {
                this.onEndGetCapRecRuledLineDelegate = new EndOperationDelegate(this.OnEndGetCapRecRuledLine);
            }
            if ((this.onGetCapRecRuledLineCompletedDelegate == null)) {
                this.onGetCapRecRuledLineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecRuledLineCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecRuledLineDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecRuledLineDelegate, this.onGetCapRecRuledLineCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpPresent(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpPresent(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpPresent(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpPresent(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpPresent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpPresent(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpPresent(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpPresent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpPresentCompleted(object state) {
            if ((this.GetCapSlpPresentCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpPresentCompleted(this, new GetCapSlpPresentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpPresentAsync(string ConsumerID) {
            this.GetCapSlpPresentAsync(ConsumerID, null);
        }
        
        public void GetCapSlpPresentAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpPresentDelegate == null)) {
                this.onBeginGetCapSlpPresentDelegate = new BeginOperationDelegate(this.OnBeginGetCapSlpPresent);
            }
            if ((this.onEndGetCapSlpPresentDelegate == null)) {
                this.onEndGetCapSlpPresentDelegate = new EndOperationDelegate(this.OnEndGetCapSlpPresent);
            }
            if ((this.onGetCapSlpPresentCompletedDelegate == null)) {
                this.onGetCapSlpPresentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpPresentCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpPresentDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpPresentDelegate, this.onGetCapSlpPresentCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpFullslip(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpFullslip(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpFullslip(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpFullslip(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpFullslip(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpFullslip(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpFullslip(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpFullslip(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpFullslipCompleted(object state) {
            if ((this.GetCapSlpFullslipCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpFullslipCompleted(this, new GetCapSlpFullslipCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpFullslipAsync(string ConsumerID) {
            this.GetCapSlpFullslipAsync(ConsumerID, null);
        }
        
        public void GetCapSlpFullslipAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpFullslipDelegate == null)) {
                this.onBeginGetCapSlpFullslipDelegate = new BeginOperationDelegate(this.OnBeginGetCapSlpFullslip);
            }
            if ((this.onEndGetCapSlpFullslipDelegate == null)) {
                this.onEndGetCapSlpFullslipDelegate = new EndOperationDelegate(this.OnEndGetCapSlpFullslip);
            }
            if ((this.onGetCapSlpFullslipCompletedDelegate == null)) {
                this.onGetCapSlpFullslipCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpFullslipCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpFullslipDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpFullslipDelegate, this.onGetCapSlpFullslipCompletedDelegate, userState);
        }
    }
}
