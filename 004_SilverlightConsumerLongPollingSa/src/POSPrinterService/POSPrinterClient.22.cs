namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlp2Color(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlp2Color(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlp2Color(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlp2Color(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlp2Color(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlp2Color(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlp2Color(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlp2Color(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlp2ColorCompleted(object state) {
            if ((this.GetCapSlp2ColorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlp2ColorCompleted(this, new GetCapSlp2ColorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlp2ColorAsync(string ConsumerID) {
            this.GetCapSlp2ColorAsync(ConsumerID, null);
        }
        
        public void GetCapSlp2ColorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlp2ColorDelegate == null)) {
                this.onBeginGetCapSlp2ColorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlp2Color);
            }
            if ((this.onEndGetCapSlp2ColorDelegate == null)) {
                this.onEndGetCapSlp2ColorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlp2Color);
            }
            if ((this.onGetCapSlp2ColorCompletedDelegate == null)) {
                this.onGetCapSlp2ColorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlp2ColorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlp2ColorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlp2ColorDelegate, this.onGetCapSlp2ColorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpBarCode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpBarCode(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpBarCode(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpBarCode(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpBarCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpBarCode(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpBarCode(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpBarCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpBarCodeCompleted(object state) {
            if ((this.GetCapSlpBarCodeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpBarCodeCompleted(this, new GetCapSlpBarCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpBarCodeAsync(string ConsumerID) {
            this.GetCapSlpBarCodeAsync(ConsumerID, null);
        }
        
        public void GetCapSlpBarCodeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpBarCodeDelegate == null)) {
                this.onBeginGetCapSlpBarCodeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpBarCode);
            }
            if ((this.onEndGetCapSlpBarCodeDelegate == null)) {
                this.onEndGetCapSlpBarCodeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpBarCode);
            }
            if ((this.onGetCapSlpBarCodeCompletedDelegate == null)) {
                this.onGetCapSlpBarCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpBarCodeCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpBarCodeDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpBarCodeDelegate, this.onGetCapSlpBarCodeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpBitmap(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpBitmap(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpBitmap(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpBitmap(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpBitmap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpBitmap(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpBitmap(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpBitmap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpBitmapCompleted(object state) {
            if ((this.GetCapSlpBitmapCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpBitmapCompleted(this, new GetCapSlpBitmapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpBitmapAsync(string ConsumerID) {
            this.GetCapSlpBitmapAsync(ConsumerID, null);
        }
        
        public void GetCapSlpBitmapAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpBitmapDelegate == null)) {
                this.onBeginGetCapSlpBitmapDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpBitmap);
            }
            if ((this.onEndGetCapSlpBitmapDelegate == null)) {
                this.onEndGetCapSlpBitmapDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpBitmap);
            }
            if ((this.onGetCapSlpBitmapCompletedDelegate == null)) {
                this.onGetCapSlpBitmapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpBitmapCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpBitmapDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpBitmapDelegate, this.onGetCapSlpBitmapCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpBold(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpBold(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpBold(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpBold(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpBold(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpBold(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpBold(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpBold(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpBoldCompleted(object state) {
            if ((this.GetCapSlpBoldCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpBoldCompleted(this, new GetCapSlpBoldCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpBoldAsync(string ConsumerID) {
            this.GetCapSlpBoldAsync(ConsumerID, null);
        }
        
        public void GetCapSlpBoldAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpBoldDelegate == null)) {
                this.onBeginGetCapSlpBoldDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpBold);
            }
            if ((this.onEndGetCapSlpBoldDelegate == null)) {
                this.onEndGetCapSlpBoldDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpBold);
            }
            if ((this.onGetCapSlpBoldCompletedDelegate == null)) {
                this.onGetCapSlpBoldCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpBoldCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpBoldDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpBoldDelegate, this.onGetCapSlpBoldCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpDhigh(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpDhigh(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpDhigh(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpDhigh(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpDhigh(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpDhigh(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpDhigh(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpDhighCompleted(object state) {
            if ((this.GetCapSlpDhighCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpDhighCompleted(this, new GetCapSlpDhighCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpDhighAsync(string ConsumerID) {
            this.GetCapSlpDhighAsync(ConsumerID, null);
        }
        
        public void GetCapSlpDhighAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpDhighDelegate == null)) {
                this.onBeginGetCapSlpDhighDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpDhigh);
            }
            if ((this.onEndGetCapSlpDhighDelegate == null)) {
                this.onEndGetCapSlpDhighDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpDhigh);
            }
            if ((this.onGetCapSlpDhighCompletedDelegate == null)) {
                this.onGetCapSlpDhighCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpDhighCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpDhighDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpDhighDelegate, this.onGetCapSlpDhighCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpDwide(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpDwide(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpDwide(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpDwide(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpDwide(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpDwide(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpDwide(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpDwide(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpDwideCompleted(object state) {
            if ((this.GetCapSlpDwideCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpDwideCompleted(this, new GetCapSlpDwideCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpDwideAsync(string ConsumerID) {
            this.GetCapSlpDwideAsync(ConsumerID, null);
        }
        
        public void GetCapSlpDwideAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpDwideDelegate == null)) {
                this.onBeginGetCapSlpDwideDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpDwide);
            }
            if ((this.onEndGetCapSlpDwideDelegate == null)) {
                this.onEndGetCapSlpDwideDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpDwide);
            }
            if ((this.onGetCapSlpDwideCompletedDelegate == null)) {
                this.onGetCapSlpDwideCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpDwideCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpDwideDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpDwideDelegate, this.onGetCapSlpDwideCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpDwideDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpDwideDhigh(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpDwideDhigh(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpDwideDhigh(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpDwideDhigh(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpDwideDhigh(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpDwideDhigh(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpDwideDhigh(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpDwideDhighCompleted(object state) {
            if ((this.GetCapSlpDwideDhighCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpDwideDhighCompleted(this, new GetCapSlpDwideDhighCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpDwideDhighAsync(string ConsumerID) {
            this.GetCapSlpDwideDhighAsync(ConsumerID, null);
        }
        
        public void GetCapSlpDwideDhighAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpDwideDhighDelegate == null)) {
                this.onBeginGetCapSlpDwideDhighDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpDwideDhigh);
            }
            if ((this.onEndGetCapSlpDwideDhighDelegate == null)) {
                this.onEndGetCapSlpDwideDhighDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpDwideDhigh);
            }
            if ((this.onGetCapSlpDwideDhighCompletedDelegate == null)) {
                this.onGetCapSlpDwideDhighCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpDwideDhighCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpDwideDhighDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpDwideDhighDelegate, this.onGetCapSlpDwideDhighCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpEmptySensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpEmptySensor(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpEmptySensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpEmptySensor(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpEmptySensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpEmptySensor(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpEmptySensor(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpEmptySensor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpEmptySensorCompleted(object state) {
            if ((this.GetCapSlpEmptySensorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpEmptySensorCompleted(this, new GetCapSlpEmptySensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpEmptySensorAsync(string ConsumerID) {
            this.GetCapSlpEmptySensorAsync(ConsumerID, null);
        }
        
        public void GetCapSlpEmptySensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpEmptySensorDelegate == null)) {
                this.onBeginGetCapSlpEmptySensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpEmptySensor);
            }
            if ((this.onEndGetCapSlpEmptySensorDelegate == null)) {
                this.onEndGetCapSlpEmptySensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpEmptySensor);
            }
            if ((this.onGetCapSlpEmptySensorCompletedDelegate == null)) {
                this.onGetCapSlpEmptySensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpEmptySensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpEmptySensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpEmptySensorDelegate, this.onGetCapSlpEmptySensorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpItalic(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpItalic(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpItalic(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpItalic(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpItalic(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpItalic(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpItalic(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpItalic(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpItalicCompleted(object state) {
            if ((this.GetCapSlpItalicCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpItalicCompleted(this, new GetCapSlpItalicCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpItalicAsync(string ConsumerID) {
            this.GetCapSlpItalicAsync(ConsumerID, null);
        }
        
        public void GetCapSlpItalicAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpItalicDelegate == null)) {
                this.onBeginGetCapSlpItalicDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpItalic);
            }
            if ((this.onEndGetCapSlpItalicDelegate == null)) {
                this.onEndGetCapSlpItalicDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpItalic);
            }
            if ((this.onGetCapSlpItalicCompletedDelegate == null)) {
                this.onGetCapSlpItalicCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpItalicCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpItalicDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpItalicDelegate, this.onGetCapSlpItalicCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpLeft90(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpLeft90(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpLeft90(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpLeft90(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpLeft90(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpLeft90(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpLeft90(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpLeft90(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpLeft90Completed(object state) {
            if ((this.GetCapSlpLeft90Completed != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpLeft90Completed(this, new GetCapSlpLeft90CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpLeft90Async(string ConsumerID) {
            this.GetCapSlpLeft90Async(ConsumerID, null);
        }
        
        public void GetCapSlpLeft90Async(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpLeft90Delegate == null)) {
                this.onBeginGetCapSlpLeft90Delegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpLeft90);
            }
            if ((this.onEndGetCapSlpLeft90Delegate == null)) {
                this.onEndGetCapSlpLeft90Delegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpLeft90);
            }
            if ((this.onGetCapSlpLeft90CompletedDelegate == null)) {
                this.onGetCapSlpLeft90CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpLeft90Completed);
            }
            base.InvokeAsync(this.onBeginGetCapSlpLeft90Delegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpLeft90Delegate, this.onGetCapSlpLeft90CompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpNearEndSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpNearEndSensor(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpNearEndSensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpNearEndSensor(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpNearEndSensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpNearEndSensor(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpNearEndSensor(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpNearEndSensor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpNearEndSensorCompleted(object state) {
            if ((this.GetCapSlpNearEndSensorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpNearEndSensorCompleted(this, new GetCapSlpNearEndSensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpNearEndSensorAsync(string ConsumerID) {
            this.GetCapSlpNearEndSensorAsync(ConsumerID, null);
        }
    }
}
