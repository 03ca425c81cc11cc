#pragma warning disable 1591

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    /// <remarks/>
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        private void OnGetRecLineCharsListCompleted(object state) {
            if ((this.GetRecLineCharsListCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecLineCharsListCompleted(this, new GetRecLineCharsListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRecLineCharsListAsync(string ConsumerID) {
            this.GetRecLineCharsListAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetRecLineCharsListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecLineCharsListDelegate == null)) {
                this.onBeginGetRecLineCharsListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecLineCharsList);
            }
            if ((this.onEndGetRecLineCharsListDelegate == null)) {
                this.onEndGetRecLineCharsListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecLineCharsList);
            }
            if ((this.onGetRecLineCharsListCompletedDelegate == null)) {
                this.onGetRecLineCharsListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecLineCharsListCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecLineCharsListDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecLineCharsListDelegate, this.onGetRecLineCharsListCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetRecLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecLineHeight(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetRecLineHeight(System.IAsyncResult result) {
            return base.Channel.EndGetRecLineHeight(result);
        }
        
        private System.IAsyncResult OnBeginGetRecLineHeight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetRecLineHeight(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetRecLineHeight(System.IAsyncResult result) {
            int retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetRecLineHeight(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRecLineHeightCompleted(object state) {
            if ((this.GetRecLineHeightCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecLineHeightCompleted(this, new GetRecLineHeightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRecLineHeightAsync(string ConsumerID) {
            this.GetRecLineHeightAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetRecLineHeightAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecLineHeightDelegate == null)) {
                this.onBeginGetRecLineHeightDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecLineHeight);
            }
            if ((this.onEndGetRecLineHeightDelegate == null)) {
                this.onEndGetRecLineHeightDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecLineHeight);
            }
            if ((this.onGetRecLineHeightCompletedDelegate == null)) {
                this.onGetRecLineHeightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecLineHeightCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecLineHeightDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecLineHeightDelegate, this.onGetRecLineHeightCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetRecLineHeight(string ConsumerID, int RecLineHeight, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRecLineHeight(ConsumerID, RecLineHeight, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetRecLineHeight(System.IAsyncResult result) {
            base.Channel.EndSetRecLineHeight(result);
        }
        
        private System.IAsyncResult OnBeginSetRecLineHeight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int RecLineHeight = ((int)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetRecLineHeight(ConsumerID, RecLineHeight, callback, asyncState);
        }
        
        private object[] OnEndSetRecLineHeight(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetRecLineHeight(result);
            return null;
        }
        
        private void OnSetRecLineHeightCompleted(object state) {
            if ((this.SetRecLineHeightCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetRecLineHeightCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetRecLineHeightAsync(string ConsumerID, int RecLineHeight) {
            this.SetRecLineHeightAsync(ConsumerID, RecLineHeight, null);
        }
        
        /// <remarks/>
        public void SetRecLineHeightAsync(string ConsumerID, int RecLineHeight, object userState) {
            if ((this.onBeginSetRecLineHeightDelegate == null)) {
                this.onBeginSetRecLineHeightDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetRecLineHeight);
            }
            if ((this.onEndSetRecLineHeightDelegate == null)) {
                this.onEndSetRecLineHeightDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetRecLineHeight);
            }
            if ((this.onSetRecLineHeightCompletedDelegate == null)) {
                this.onSetRecLineHeightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRecLineHeightCompleted);
            }
            base.InvokeAsync(this.onBeginSetRecLineHeightDelegate, new object[] {
                        ConsumerID,
                        RecLineHeight}, this.onEndSetRecLineHeightDelegate, this.onSetRecLineHeightCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetRecLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecLineSpacing(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetRecLineSpacing(System.IAsyncResult result) {
            return base.Channel.EndGetRecLineSpacing(result);
        }
        
        private System.IAsyncResult OnBeginGetRecLineSpacing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetRecLineSpacing(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetRecLineSpacing(System.IAsyncResult result) {
            int retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetRecLineSpacing(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRecLineSpacingCompleted(object state) {
            if ((this.GetRecLineSpacingCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecLineSpacingCompleted(this, new GetRecLineSpacingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRecLineSpacingAsync(string ConsumerID) {
            this.GetRecLineSpacingAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetRecLineSpacingAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecLineSpacingDelegate == null)) {
                this.onBeginGetRecLineSpacingDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecLineSpacing);
            }
            if ((this.onEndGetRecLineSpacingDelegate == null)) {
                this.onEndGetRecLineSpacingDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecLineSpacing);
            }
            if ((this.onGetRecLineSpacingCompletedDelegate == null)) {
                this.onGetRecLineSpacingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecLineSpacingCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecLineSpacingDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecLineSpacingDelegate, this.onGetRecLineSpacingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetRecLineSpacing(string ConsumerID, int RecLineSpacing, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRecLineSpacing(ConsumerID, RecLineSpacing, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetRecLineSpacing(System.IAsyncResult result) {
            base.Channel.EndSetRecLineSpacing(result);
        }
        
        private System.IAsyncResult OnBeginSetRecLineSpacing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int RecLineSpacing = ((int)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetRecLineSpacing(ConsumerID, RecLineSpacing, callback, asyncState);
        }
        
        private object[] OnEndSetRecLineSpacing(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetRecLineSpacing(result);
            return null;
        }
        
        private void OnSetRecLineSpacingCompleted(object state) {
            if ((this.SetRecLineSpacingCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetRecLineSpacingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetRecLineSpacingAsync(string ConsumerID, int RecLineSpacing) {
            this.SetRecLineSpacingAsync(ConsumerID, RecLineSpacing, null);
        }
        
        /// <remarks/>
        public void SetRecLineSpacingAsync(string ConsumerID, int RecLineSpacing, object userState) {
            if ((this.onBeginSetRecLineSpacingDelegate == null)) {
                this.onBeginSetRecLineSpacingDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetRecLineSpacing);
            }
            if ((this.onEndSetRecLineSpacingDelegate == null)) {
                this.onEndSetRecLineSpacingDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetRecLineSpacing);
            }
            if ((this.onSetRecLineSpacingCompletedDelegate == null)) {
                this.onSetRecLineSpacingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRecLineSpacingCompleted);
            }
            base.InvokeAsync(this.onBeginSetRecLineSpacingDelegate, new object[] {
                        ConsumerID,
                        RecLineSpacing}, this.onEndSetRecLineSpacingDelegate, this.onSetRecLineSpacingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetRecLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecLineWidth(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetRecLineWidth(System.IAsyncResult result) {
            return base.Channel.EndGetRecLineWidth(result);
        }
        
        private System.IAsyncResult OnBeginGetRecLineWidth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetRecLineWidth(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetRecLineWidth(System.IAsyncResult result) {
            int retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetRecLineWidth(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRecLineWidthCompleted(object state) {
            if ((this.GetRecLineWidthCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecLineWidthCompleted(this, new GetRecLineWidthCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRecLineWidthAsync(string ConsumerID) {
            this.GetRecLineWidthAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetRecLineWidthAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecLineWidthDelegate == null)) {
                this.onBeginGetRecLineWidthDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecLineWidth);
            }
            if ((this.onEndGetRecLineWidthDelegate == null)) {
                this.onEndGetRecLineWidthDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecLineWidth);
            }
            if ((this.onGetRecLineWidthCompletedDelegate == null)) {
                this.onGetRecLineWidthCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecLineWidthCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecLineWidthDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecLineWidthDelegate, this.onGetRecLineWidthCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetCapSlpRuledLine(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpRuledLine(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetCapSlpRuledLine(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpRuledLine(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpRuledLine(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetCapSlpRuledLine(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpRuledLine(System.IAsyncResult result) {
            int retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetCapSlpRuledLine(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpRuledLineCompleted(object state) {
            if ((this.GetCapSlpRuledLineCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpRuledLineCompleted(this, new GetCapSlpRuledLineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapSlpRuledLineAsync(string ConsumerID) {
            this.GetCapSlpRuledLineAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapSlpRuledLineAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpRuledLineDelegate == null)) {
                this.onBeginGetCapSlpRuledLineDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpRuledLine);
            }
            if ((this.onEndGetCapSlpRuledLineDelegate == null)) {
                this.onEndGetCapSlpRuledLineDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpRuledLine);
            }
            if ((this.onGetCapSlpRuledLineCompletedDelegate == null)) {
                this.onGetCapSlpRuledLineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpRuledLineCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpRuledLineDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpRuledLineDelegate, this.onGetCapSlpRuledLineCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetAsyncMode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAsyncMode(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetAsyncMode(System.IAsyncResult result) {
            return base.Channel.EndGetAsyncMode(result);
        }
        
        private System.IAsyncResult OnBeginGetAsyncMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetAsyncMode(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetAsyncMode(System.IAsyncResult result) {
            bool retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetAsyncMode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAsyncModeCompleted(object state) {
            if ((this.GetAsyncModeCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAsyncModeCompleted(this, new GetAsyncModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAsyncModeAsync(string ConsumerID) {
            this.GetAsyncModeAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetAsyncModeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetAsyncModeDelegate == null)) {
                this.onBeginGetAsyncModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetAsyncMode);
            }
            if ((this.onEndGetAsyncModeDelegate == null)) {
                this.onEndGetAsyncModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetAsyncMode);
            }
            if ((this.onGetAsyncModeCompletedDelegate == null)) {
                this.onGetAsyncModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAsyncModeCompleted);
            }
            base.InvokeAsync(this.onBeginGetAsyncModeDelegate, new object[] {
                        ConsumerID}, this.onEndGetAsyncModeDelegate, this.onGetAsyncModeCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetAsyncMode(string ConsumerID, bool AsyncMode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAsyncMode(ConsumerID, AsyncMode, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetAsyncMode(System.IAsyncResult result) {
            base.Channel.EndSetAsyncMode(result);
        }
        
        private System.IAsyncResult OnBeginSetAsyncMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool AsyncMode = ((bool)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetAsyncMode(ConsumerID, AsyncMode, callback, asyncState);
        }
        
        private object[] OnEndSetAsyncMode(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetAsyncMode(result);
            return null;
        }
        
        private void OnSetAsyncModeCompleted(object state) {
            if ((this.SetAsyncModeCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAsyncModeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetAsyncModeAsync(string ConsumerID, bool AsyncMode) {
            this.SetAsyncModeAsync(ConsumerID, AsyncMode, null);
        }
        
        /// <remarks/>
        public void SetAsyncModeAsync(string ConsumerID, bool AsyncMode, object userState) {
            if ((this.onBeginSetAsyncModeDelegate == null)) {
                this.onBeginSetAsyncModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetAsyncMode);
            }
            if ((this.onEndSetAsyncModeDelegate == null)) {
                this.onEndSetAsyncModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetAsyncMode);
            }
            if ((this.onSetAsyncModeCompletedDelegate == null)) {
                this.onSetAsyncModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAsyncModeCompleted);
            }
            base.InvokeAsync(this.onBeginSetAsyncModeDelegate, new object[] {
                        ConsumerID,
                        AsyncMode}, this.onEndSetAsyncModeDelegate, this.onSetAsyncModeCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetCartridgeNotify(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCartridgeNotify(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetCartridgeNotify(System.IAsyncResult result) {
            return base.Channel.EndGetCartridgeNotify(result);
        }
        
        private System.IAsyncResult OnBeginGetCartridgeNotify(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetCartridgeNotify(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCartridgeNotify(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetCartridgeNotify(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCartridgeNotifyCompleted(object state) {
            if ((this.GetCartridgeNotifyCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCartridgeNotifyCompleted(this, new GetCartridgeNotifyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCartridgeNotifyAsync(string ConsumerID) {
            this.GetCartridgeNotifyAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCartridgeNotifyAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCartridgeNotifyDelegate == null)) {
                this.onBeginGetCartridgeNotifyDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCartridgeNotify);
            }
            if ((this.onEndGetCartridgeNotifyDelegate == null)) {
                this.onEndGetCartridgeNotifyDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCartridgeNotify);
            }
            if ((this.onGetCartridgeNotifyCompletedDelegate == null)) {
                this.onGetCartridgeNotifyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCartridgeNotifyCompleted);
            }
            base.InvokeAsync(this.onBeginGetCartridgeNotifyDelegate, new object[] {
                        ConsumerID}, this.onEndGetCartridgeNotifyDelegate, this.onGetCartridgeNotifyCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetCartridgeNotify(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify CartridgeNotify, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCartridgeNotify(ConsumerID, CartridgeNotify, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetCartridgeNotify(System.IAsyncResult result) {
            base.Channel.EndSetCartridgeNotify(result);
        }
        
        private System.IAsyncResult OnBeginSetCartridgeNotify(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify CartridgeNotify = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetCartridgeNotify(ConsumerID, CartridgeNotify, callback, asyncState);
        }
        
        private object[] OnEndSetCartridgeNotify(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetCartridgeNotify(result);
            return null;
        }
        
        private void OnSetCartridgeNotifyCompleted(object state) {
            if ((this.SetCartridgeNotifyCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetCartridgeNotifyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetCartridgeNotifyAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify CartridgeNotify) {
            this.SetCartridgeNotifyAsync(ConsumerID, CartridgeNotify, null);
        }
        
        /// <remarks/>
        public void SetCartridgeNotifyAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify CartridgeNotify, object userState) {
            if ((this.onBeginSetCartridgeNotifyDelegate == null)) {
                this.onBeginSetCartridgeNotifyDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetCartridgeNotify);
            }
            if ((this.onEndSetCartridgeNotifyDelegate == null)) {
                this.onEndSetCartridgeNotifyDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetCartridgeNotify);
            }
            if ((this.onSetCartridgeNotifyCompletedDelegate == null)) {
                this.onSetCartridgeNotifyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCartridgeNotifyCompleted);
            }
            base.InvokeAsync(this.onBeginSetCartridgeNotifyDelegate, new object[] {
                        ConsumerID,
                        CartridgeNotify}, this.onEndSetCartridgeNotifyDelegate, this.onSetCartridgeNotifyCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharacterSet(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetCharacterSet(System.IAsyncResult result) {
            return base.Channel.EndGetCharacterSet(result);
        }
        
        private System.IAsyncResult OnBeginGetCharacterSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetCharacterSet(ConsumerID, callback, asyncState);
        }
    }
}

#pragma warning restore 1591
