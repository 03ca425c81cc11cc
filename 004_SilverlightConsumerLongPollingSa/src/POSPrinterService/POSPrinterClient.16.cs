namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        public void SetSlpLineSpacingAsync(string ConsumerID, int SlpLineSpacing, object userState) {
            if ((this.onBeginSetSlpLineSpacingDelegate == null)) {
                this.onBeginSetSlpLineSpacingDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetSlpLineSpacing);
            }
            if ((this.onEndSetSlpLineSpacingDelegate == null)) {
                this.onEndSetSlpLineSpacingDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetSlpLineSpacing);
            }
            if ((this.onSetSlpLineSpacingCompletedDelegate == null)) {
                this.onSetSlpLineSpacingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSlpLineSpacingCompleted);
            }
            base.InvokeAsync(this.onBeginSetSlpLineSpacingDelegate, new object[] {
                        ConsumerID,
                        SlpLineSpacing}, this.onEndSetSlpLineSpacingDelegate, this.onSetSlpLineSpacingCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpLineWidth(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpLineWidth(System.IAsyncResult result) {
            return base.Channel.EndGetSlpLineWidth(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpLineWidth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpLineWidth(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpLineWidth(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetSlpLineWidth(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpLineWidthCompleted(object state) {
            if ((this.GetSlpLineWidthCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpLineWidthCompleted(this, new GetSlpLineWidthCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpLineWidthAsync(string ConsumerID) {
            this.GetSlpLineWidthAsync(ConsumerID, null);
        }
        
        public void GetSlpLineWidthAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpLineWidthDelegate == null)) {
                this.onBeginGetSlpLineWidthDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpLineWidth);
            }
            if ((this.onEndGetSlpLineWidthDelegate == null)) {
                this.onEndGetSlpLineWidthDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpLineWidth);
            }
            if ((this.onGetSlpLineWidthCompletedDelegate == null)) {
                this.onGetSlpLineWidthCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpLineWidthCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpLineWidthDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpLineWidthDelegate, this.onGetSlpLineWidthCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpLetterQuality(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpLetterQuality(System.IAsyncResult result) {
            return base.Channel.EndGetSlpLetterQuality(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpLetterQuality(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpLetterQuality(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpLetterQuality(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetSlpLetterQuality(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpLetterQualityCompleted(object state) {
            if ((this.GetSlpLetterQualityCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpLetterQualityCompleted(this, new GetSlpLetterQualityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpLetterQualityAsync(string ConsumerID) {
            this.GetSlpLetterQualityAsync(ConsumerID, null);
        }
        
        public void GetSlpLetterQualityAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpLetterQualityDelegate == null)) {
                this.onBeginGetSlpLetterQualityDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpLetterQuality);
            }
            if ((this.onEndGetSlpLetterQualityDelegate == null)) {
                this.onEndGetSlpLetterQualityDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpLetterQuality);
            }
            if ((this.onGetSlpLetterQualityCompletedDelegate == null)) {
                this.onGetSlpLetterQualityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpLetterQualityCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpLetterQualityDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpLetterQualityDelegate, this.onGetSlpLetterQualityCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetSlpLetterQuality(string ConsumerID, bool SlpLetterQuality, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSlpLetterQuality(ConsumerID, SlpLetterQuality, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetSlpLetterQuality(System.IAsyncResult result) {
            base.Channel.EndSetSlpLetterQuality(result);
        }
        
        private System.IAsyncResult OnBeginSetSlpLetterQuality(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool SlpLetterQuality = ((bool)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetSlpLetterQuality(ConsumerID, SlpLetterQuality, callback, asyncState);
        }
        
        private object[] OnEndSetSlpLetterQuality(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetSlpLetterQuality(result);
            return null;
        }
        
        private void OnSetSlpLetterQualityCompleted(object state) {
            if ((this.SetSlpLetterQualityCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSlpLetterQualityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSlpLetterQualityAsync(string ConsumerID, bool SlpLetterQuality) {
            this.SetSlpLetterQualityAsync(ConsumerID, SlpLetterQuality, null);
        }
        
        public void SetSlpLetterQualityAsync(string ConsumerID, bool SlpLetterQuality, object userState) {
            if ((this.onBeginSetSlpLetterQualityDelegate == null)) {
                this.onBeginSetSlpLetterQualityDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetSlpLetterQuality);
            }
            if ((this.onEndSetSlpLetterQualityDelegate == null)) {
                this.onEndSetSlpLetterQualityDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetSlpLetterQuality);
            }
            if ((this.onSetSlpLetterQualityCompletedDelegate == null)) {
                this.onSetSlpLetterQualityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSlpLetterQualityCompleted);
            }
            base.InvokeAsync(this.onBeginSetSlpLetterQualityDelegate, new object[] {
                        ConsumerID,
                        SlpLetterQuality}, this.onEndSetSlpLetterQualityDelegate, this.onSetSlpLetterQualityCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpEmpty(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpEmpty(System.IAsyncResult result) {
            return base.Channel.EndGetSlpEmpty(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpEmpty(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpEmpty(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpEmpty(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetSlpEmpty(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpEmptyCompleted(object state) {
            if ((this.GetSlpEmptyCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpEmptyCompleted(this, new GetSlpEmptyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpEmptyAsync(string ConsumerID) {
            this.GetSlpEmptyAsync(ConsumerID, null);
        }
        
        public void GetSlpEmptyAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpEmptyDelegate == null)) {
                this.onBeginGetSlpEmptyDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpEmpty);
            }
            if ((this.onEndGetSlpEmptyDelegate == null)) {
                this.onEndGetSlpEmptyDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpEmpty);
            }
            if ((this.onGetSlpEmptyCompletedDelegate == null)) {
                this.onGetSlpEmptyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpEmptyCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpEmptyDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpEmptyDelegate, this.onGetSlpEmptyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpNearEnd(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpNearEnd(System.IAsyncResult result) {
            return base.Channel.EndGetSlpNearEnd(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpNearEnd(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpNearEnd(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpNearEnd(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetSlpNearEnd(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpNearEndCompleted(object state) {
            if ((this.GetSlpNearEndCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpNearEndCompleted(this, new GetSlpNearEndCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpNearEndAsync(string ConsumerID) {
            this.GetSlpNearEndAsync(ConsumerID, null);
        }
        
        public void GetSlpNearEndAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpNearEndDelegate == null)) {
                this.onBeginGetSlpNearEndDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpNearEnd);
            }
            if ((this.onEndGetSlpNearEndDelegate == null)) {
                this.onEndGetSlpNearEndDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpNearEnd);
            }
            if ((this.onGetSlpNearEndCompletedDelegate == null)) {
                this.onGetSlpNearEndCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpNearEndCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpNearEndDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpNearEndDelegate, this.onGetSlpNearEndCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpSidewaysMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpSidewaysMaxLines(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpSidewaysMaxLines(System.IAsyncResult result) {
            return base.Channel.EndGetSlpSidewaysMaxLines(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpSidewaysMaxLines(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpSidewaysMaxLines(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpSidewaysMaxLines(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetSlpSidewaysMaxLines(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpSidewaysMaxLinesCompleted(object state) {
            if ((this.GetSlpSidewaysMaxLinesCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpSidewaysMaxLinesCompleted(this, new GetSlpSidewaysMaxLinesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpSidewaysMaxLinesAsync(string ConsumerID) {
            this.GetSlpSidewaysMaxLinesAsync(ConsumerID, null);
        }
        
        public void GetSlpSidewaysMaxLinesAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpSidewaysMaxLinesDelegate == null)) {
                this.onBeginGetSlpSidewaysMaxLinesDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpSidewaysMaxLines);
            }
            if ((this.onEndGetSlpSidewaysMaxLinesDelegate == null)) {
                this.onEndGetSlpSidewaysMaxLinesDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpSidewaysMaxLines);
            }
            if ((this.onGetSlpSidewaysMaxLinesCompletedDelegate == null)) {
                this.onGetSlpSidewaysMaxLinesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpSidewaysMaxLinesCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpSidewaysMaxLinesDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpSidewaysMaxLinesDelegate, this.onGetSlpSidewaysMaxLinesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpSidewaysMaxChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpSidewaysMaxChars(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpSidewaysMaxChars(System.IAsyncResult result) {
            return base.Channel.EndGetSlpSidewaysMaxChars(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpSidewaysMaxChars(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpSidewaysMaxChars(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpSidewaysMaxChars(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetSlpSidewaysMaxChars(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpSidewaysMaxCharsCompleted(object state) {
            if ((this.GetSlpSidewaysMaxCharsCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpSidewaysMaxCharsCompleted(this, new GetSlpSidewaysMaxCharsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpSidewaysMaxCharsAsync(string ConsumerID) {
            this.GetSlpSidewaysMaxCharsAsync(ConsumerID, null);
        }
        
        public void GetSlpSidewaysMaxCharsAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpSidewaysMaxCharsDelegate == null)) {
                this.onBeginGetSlpSidewaysMaxCharsDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpSidewaysMaxChars);
            }
            if ((this.onEndGetSlpSidewaysMaxCharsDelegate == null)) {
                this.onEndGetSlpSidewaysMaxCharsDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpSidewaysMaxChars);
            }
            if ((this.onGetSlpSidewaysMaxCharsCompletedDelegate == null)) {
                this.onGetSlpSidewaysMaxCharsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpSidewaysMaxCharsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpSidewaysMaxCharsDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpSidewaysMaxCharsDelegate, this.onGetSlpSidewaysMaxCharsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpMaxLines(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpMaxLines(System.IAsyncResult result) {
            return base.Channel.EndGetSlpMaxLines(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpMaxLines(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpMaxLines(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpMaxLines(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetSlpMaxLines(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpMaxLinesCompleted(object state) {
            if ((this.GetSlpMaxLinesCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpMaxLinesCompleted(this, new GetSlpMaxLinesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpMaxLinesAsync(string ConsumerID) {
            this.GetSlpMaxLinesAsync(ConsumerID, null);
        }
        
        public void GetSlpMaxLinesAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpMaxLinesDelegate == null)) {
                this.onBeginGetSlpMaxLinesDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpMaxLines);
            }
            if ((this.onEndGetSlpMaxLinesDelegate == null)) {
                this.onEndGetSlpMaxLinesDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpMaxLines);
            }
            if ((this.onGetSlpMaxLinesCompletedDelegate == null)) {
                this.onGetSlpMaxLinesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpMaxLinesCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpMaxLinesDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpMaxLinesDelegate, this.onGetSlpMaxLinesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetSlpLinesNearEndToEnd(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpLinesNearEndToEnd(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetSlpLinesNearEndToEnd(System.IAsyncResult result) {
            return base.Channel.EndGetSlpLinesNearEndToEnd(result);
        }
        
        private System.IAsyncResult OnBeginGetSlpLinesNearEndToEnd(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpLinesNearEndToEnd(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetSlpLinesNearEndToEnd(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetSlpLinesNearEndToEnd(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSlpLinesNearEndToEndCompleted(object state) {
            if ((this.GetSlpLinesNearEndToEndCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpLinesNearEndToEndCompleted(this, new GetSlpLinesNearEndToEndCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSlpLinesNearEndToEndAsync(string ConsumerID) {
            this.GetSlpLinesNearEndToEndAsync(ConsumerID, null);
        }
        
        public void GetSlpLinesNearEndToEndAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpLinesNearEndToEndDelegate == null)) {
                this.onBeginGetSlpLinesNearEndToEndDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpLinesNearEndToEnd);
            }
            if ((this.onEndGetSlpLinesNearEndToEndDelegate == null)) {
                this.onEndGetSlpLinesNearEndToEndDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpLinesNearEndToEnd);
            }
            if ((this.onGetSlpLinesNearEndToEndCompletedDelegate == null)) {
                this.onGetSlpLinesNearEndToEndCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpLinesNearEndToEndCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpLinesNearEndToEndDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpLinesNearEndToEndDelegate, this.onGetSlpLinesNearEndToEndCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetPageModeStation(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation PageModeStation, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPageModeStation(ConsumerID, PageModeStation, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetPageModeStation(System.IAsyncResult result) {
            base.Channel.EndSetPageModeStation(result);
        }
        
        private System.IAsyncResult OnBeginSetPageModeStation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation PageModeStation = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetPageModeStation(ConsumerID, PageModeStation, callback, asyncState);
        }
        
        private object[] OnEndSetPageModeStation(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetPageModeStation(result);
            return null;
        }
        
        private void OnSetPageModeStationCompleted(object state) {
            if ((this.SetPageModeStationCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPageModeStationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPageModeStationAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation PageModeStation) {
            this.SetPageModeStationAsync(ConsumerID, PageModeStation, null);
        }
        
        public void SetPageModeStationAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation PageModeStation, object userState) {
            if ((this.onBeginSetPageModeStationDelegate == null)) {
                this.onBeginSetPageModeStationDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetPageModeStation);
            }
            if ((this.onEndSetPageModeStationDelegate == null)) {
                this.onEndSetPageModeStationDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetPageModeStation);
            }
            if ((this.onSetPageModeStationCompletedDelegate == null)) {
                this.onSetPageModeStationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPageModeStationCompleted);
            }
            base.InvokeAsync(this.onBeginSetPageModeStationDelegate, new object[] {
                        ConsumerID,
                        PageModeStation}, this.onEndSetPageModeStationDelegate, this.onSetPageModeStationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetPageModeVerticalPosition(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPageModeVerticalPosition(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetPageModeVerticalPosition(System.IAsyncResult result) {
            return base.Channel.EndGetPageModeVerticalPosition(result);
        }
    }
}
