#pragma warning disable 1591

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    
    /// <remarks/>
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecPresent(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecPresent(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecPresent(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecPresent(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecPresent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecPresent(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecPresent(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecPresent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecPresentCompleted(object state) {
            if ((this.GetCapRecPresentCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecPresentCompleted(this, new GetCapRecPresentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecPresentAsync(string ConsumerID) {
            this.GetCapRecPresentAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecPresentAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecPresentDelegate == null)) {
                this.onBeginGetCapRecPresentDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecPresent);
            }
            if ((this.onEndGetCapRecPresentDelegate == null)) {
                this.onEndGetCapRecPresentDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecPresent);
            }
            if ((this.onGetCapRecPresentCompletedDelegate == null)) {
                this.onGetCapRecPresentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecPresentCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecPresentDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecPresentDelegate, this.onGetCapRecPresentCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRec2Color(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRec2Color(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRec2Color(System.IAsyncResult result) {
            return base.Channel.EndGetCapRec2Color(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRec2Color(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRec2Color(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRec2Color(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRec2Color(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRec2ColorCompleted(object state) {
            if ((this.GetCapRec2ColorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRec2ColorCompleted(this, new GetCapRec2ColorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRec2ColorAsync(string ConsumerID) {
            this.GetCapRec2ColorAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRec2ColorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRec2ColorDelegate == null)) {
                this.onBeginGetCapRec2ColorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRec2Color);
            }
            if ((this.onEndGetCapRec2ColorDelegate == null)) {
                this.onEndGetCapRec2ColorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRec2Color);
            }
            if ((this.onGetCapRec2ColorCompletedDelegate == null)) {
                this.onGetCapRec2ColorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRec2ColorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRec2ColorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRec2ColorDelegate, this.onGetCapRec2ColorCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecBarCode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecBarCode(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecBarCode(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecBarCode(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecBarCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecBarCode(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecBarCode(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecBarCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecBarCodeCompleted(object state) {
            if ((this.GetCapRecBarCodeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecBarCodeCompleted(this, new GetCapRecBarCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecBarCodeAsync(string ConsumerID) {
            this.GetCapRecBarCodeAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecBarCodeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecBarCodeDelegate == null)) {
                this.onBeginGetCapRecBarCodeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecBarCode);
            }
            if ((this.onEndGetCapRecBarCodeDelegate == null)) {
                this.onEndGetCapRecBarCodeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecBarCode);
            }
            if ((this.onGetCapRecBarCodeCompletedDelegate == null)) {
                this.onGetCapRecBarCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecBarCodeCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecBarCodeDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecBarCodeDelegate, this.onGetCapRecBarCodeCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecBitmap(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecBitmap(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecBitmap(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecBitmap(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecBitmap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecBitmap(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecBitmap(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecBitmap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecBitmapCompleted(object state) {
            if ((this.GetCapRecBitmapCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecBitmapCompleted(this, new GetCapRecBitmapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecBitmapAsync(string ConsumerID) {
            this.GetCapRecBitmapAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecBitmapAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecBitmapDelegate == null)) {
                this.onBeginGetCapRecBitmapDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecBitmap);
            }
            if ((this.onEndGetCapRecBitmapDelegate == null)) {
                this.onEndGetCapRecBitmapDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecBitmap);
            }
            if ((this.onGetCapRecBitmapCompletedDelegate == null)) {
                this.onGetCapRecBitmapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecBitmapCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecBitmapDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecBitmapDelegate, this.onGetCapRecBitmapCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecBold(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecBold(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecBold(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecBold(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecBold(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecBold(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecBold(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecBold(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecBoldCompleted(object state) {
            if ((this.GetCapRecBoldCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecBoldCompleted(this, new GetCapRecBoldCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecBoldAsync(string ConsumerID) {
            this.GetCapRecBoldAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecBoldAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecBoldDelegate == null)) {
                this.onBeginGetCapRecBoldDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecBold);
            }
            if ((this.onEndGetCapRecBoldDelegate == null)) {
                this.onEndGetCapRecBoldDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecBold);
            }
            if ((this.onGetCapRecBoldCompletedDelegate == null)) {
                this.onGetCapRecBoldCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecBoldCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecBoldDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecBoldDelegate, this.onGetCapRecBoldCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecDhigh(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecDhigh(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecDhigh(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecDhigh(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecDhigh(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecDhigh(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecDhigh(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecDhighCompleted(object state) {
            if ((this.GetCapRecDhighCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecDhighCompleted(this, new GetCapRecDhighCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecDhighAsync(string ConsumerID) {
            this.GetCapRecDhighAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecDhighAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecDhighDelegate == null)) {
                this.onBeginGetCapRecDhighDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecDhigh);
            }
            if ((this.onEndGetCapRecDhighDelegate == null)) {
                this.onEndGetCapRecDhighDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecDhigh);
            }
            if ((this.onGetCapRecDhighCompletedDelegate == null)) {
                this.onGetCapRecDhighCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecDhighCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecDhighDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecDhighDelegate, this.onGetCapRecDhighCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecDwide(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecDwide(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecDwide(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecDwide(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecDwide(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecDwide(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecDwide(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecDwide(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecDwideCompleted(object state) {
            if ((this.GetCapRecDwideCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecDwideCompleted(this, new GetCapRecDwideCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecDwideAsync(string ConsumerID) {
            this.GetCapRecDwideAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecDwideAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecDwideDelegate == null)) {
                this.onBeginGetCapRecDwideDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecDwide);
            }
            if ((this.onEndGetCapRecDwideDelegate == null)) {
                this.onEndGetCapRecDwideDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecDwide);
            }
            if ((this.onGetCapRecDwideCompletedDelegate == null)) {
                this.onGetCapRecDwideCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecDwideCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecDwideDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecDwideDelegate, this.onGetCapRecDwideCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecDwideDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecDwideDhigh(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecDwideDhigh(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecDwideDhigh(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecDwideDhigh(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecDwideDhigh(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecDwideDhigh(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecDwideDhigh(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecDwideDhighCompleted(object state) {
            if ((this.GetCapRecDwideDhighCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecDwideDhighCompleted(this, new GetCapRecDwideDhighCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecDwideDhighAsync(string ConsumerID) {
            this.GetCapRecDwideDhighAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecDwideDhighAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecDwideDhighDelegate == null)) {
                this.onBeginGetCapRecDwideDhighDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecDwideDhigh);
            }
            if ((this.onEndGetCapRecDwideDhighDelegate == null)) {
                this.onEndGetCapRecDwideDhighDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecDwideDhigh);
            }
            if ((this.onGetCapRecDwideDhighCompletedDelegate == null)) {
                this.onGetCapRecDwideDhighCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecDwideDhighCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecDwideDhighDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecDwideDhighDelegate, this.onGetCapRecDwideDhighCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecEmptySensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecEmptySensor(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecEmptySensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecEmptySensor(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecEmptySensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecEmptySensor(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecEmptySensor(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecEmptySensor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecEmptySensorCompleted(object state) {
            if ((this.GetCapRecEmptySensorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecEmptySensorCompleted(this, new GetCapRecEmptySensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecEmptySensorAsync(string ConsumerID) {
            this.GetCapRecEmptySensorAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecEmptySensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecEmptySensorDelegate == null)) {
                this.onBeginGetCapRecEmptySensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecEmptySensor);
            }
            if ((this.onEndGetCapRecEmptySensorDelegate == null)) {
                this.onEndGetCapRecEmptySensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecEmptySensor);
            }
            if ((this.onGetCapRecEmptySensorCompletedDelegate == null)) {
                this.onGetCapRecEmptySensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecEmptySensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecEmptySensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecEmptySensorDelegate, this.onGetCapRecEmptySensorCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecItalic(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecItalic(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecItalic(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecItalic(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecItalic(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecItalic(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecItalic(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecItalic(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecItalicCompleted(object state) {
            if ((this.GetCapRecItalicCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecItalicCompleted(this, new GetCapRecItalicCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecItalicAsync(string ConsumerID) {
            this.GetCapRecItalicAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecItalicAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecItalicDelegate == null)) {
                this.onBeginGetCapRecItalicDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecItalic);
            }
            if ((this.onEndGetCapRecItalicDelegate == null)) {
                this.onEndGetCapRecItalicDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecItalic);
            }
            if ((this.onGetCapRecItalicCompletedDelegate == null)) {
                this.onGetCapRecItalicCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecItalicCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapRecItalicDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecItalicDelegate, this.onGetCapRecItalicCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecLeft90(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecLeft90(ConsumerID, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecLeft90(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecLeft90(result);
        }
        
        private System.IAsyncResult OnBeginGetCapRecLeft90(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecLeft90(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapRecLeft90(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecLeft90(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecLeft90Completed(object state) {
            if ((this.GetCapRecLeft90Completed != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapRecLeft90Completed(this, new GetCapRecLeft90CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecLeft90Async(string ConsumerID) {
            this.GetCapRecLeft90Async(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecLeft90Async(string ConsumerID, object userState) {
            if ((this.onBeginGetCapRecLeft90Delegate == null)) {
                this.onBeginGetCapRecLeft90Delegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapRecLeft90);
            }
            if ((this.onEndGetCapRecLeft90Delegate == null)) {
                this.onEndGetCapRecLeft90Delegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapRecLeft90);
            }
            if ((this.onGetCapRecLeft90CompletedDelegate == null)) {
                this.onGetCapRecLeft90CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecLeft90Completed);
            }
            base.InvokeAsync(this.onBeginGetCapRecLeft90Delegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecLeft90Delegate, this.onGetCapRecLeft90CompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
