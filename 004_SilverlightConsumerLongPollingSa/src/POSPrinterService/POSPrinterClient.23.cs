namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        public void GetCapSlpNearEndSensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpNearEndSensorDelegate == null)) {
                this.onBeginGetCapSlpNearEndSensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpNearEndSensor);
            }
            if ((this.onEndGetCapSlpNearEndSensorDelegate == null)) {
                this.onEndGetCapSlpNearEndSensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpNearEndSensor);
            }
            if ((this.onGetCapSlpNearEndSensorCompletedDelegate == null)) {
                this.onGetCapSlpNearEndSensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpNearEndSensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpNearEndSensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpNearEndSensorDelegate, this.onGetCapSlpNearEndSensorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpRight90(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpRight90(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpRight90(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpRight90(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpRight90(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpRight90(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpRight90(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpRight90(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpRight90Completed(object state) {
            if ((this.GetCapSlpRight90Completed != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpRight90Completed(this, new GetCapSlpRight90CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpRight90Async(string ConsumerID) {
            this.GetCapSlpRight90Async(ConsumerID, null);
        }
        
        public void GetCapSlpRight90Async(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpRight90Delegate == null)) {
                this.onBeginGetCapSlpRight90Delegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpRight90);
            }
            if ((this.onEndGetCapSlpRight90Delegate == null)) {
                this.onEndGetCapSlpRight90Delegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpRight90);
            }
            if ((this.onGetCapSlpRight90CompletedDelegate == null)) {
                this.onGetCapSlpRight90CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpRight90Completed);
            }
            base.InvokeAsync(this.onBeginGetCapSlpRight90Delegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpRight90Delegate, this.onGetCapSlpRight90CompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpRotate180(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpRotate180(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpRotate180(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpRotate180(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpRotate180(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpRotate180(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpRotate180(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpRotate180(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpRotate180Completed(object state) {
            if ((this.GetCapSlpRotate180Completed != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpRotate180Completed(this, new GetCapSlpRotate180CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpRotate180Async(string ConsumerID) {
            this.GetCapSlpRotate180Async(ConsumerID, null);
        }
        
        public void GetCapSlpRotate180Async(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpRotate180Delegate == null)) {
                this.onBeginGetCapSlpRotate180Delegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpRotate180);
            }
            if ((this.onEndGetCapSlpRotate180Delegate == null)) {
                this.onEndGetCapSlpRotate180Delegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpRotate180);
            }
            if ((this.onGetCapSlpRotate180CompletedDelegate == null)) {
                this.onGetCapSlpRotate180CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpRotate180Completed);
            }
            base.InvokeAsync(this.onBeginGetCapSlpRotate180Delegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpRotate180Delegate, this.onGetCapSlpRotate180CompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpUnderline(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpUnderline(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpUnderline(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpUnderline(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpUnderline(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpUnderline(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpUnderline(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpUnderline(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpUnderlineCompleted(object state) {
            if ((this.GetCapSlpUnderlineCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpUnderlineCompleted(this, new GetCapSlpUnderlineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpUnderlineAsync(string ConsumerID) {
            this.GetCapSlpUnderlineAsync(ConsumerID, null);
        }
        
        public void GetCapSlpUnderlineAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpUnderlineDelegate == null)) {
                this.onBeginGetCapSlpUnderlineDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpUnderline);
            }
            if ((this.onEndGetCapSlpUnderlineDelegate == null)) {
                this.onEndGetCapSlpUnderlineDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpUnderline);
            }
            if ((this.onGetCapSlpUnderlineCompletedDelegate == null)) {
                this.onGetCapSlpUnderlineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpUnderlineCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpUnderlineDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpUnderlineDelegate, this.onGetCapSlpUnderlineCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpBothSidesPrint(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpBothSidesPrint(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpBothSidesPrint(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpBothSidesPrint(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpBothSidesPrint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpBothSidesPrint(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpBothSidesPrint(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpBothSidesPrint(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpBothSidesPrintCompleted(object state) {
            if ((this.GetCapSlpBothSidesPrintCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpBothSidesPrintCompleted(this, new GetCapSlpBothSidesPrintCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpBothSidesPrintAsync(string ConsumerID) {
            this.GetCapSlpBothSidesPrintAsync(ConsumerID, null);
        }
        
        public void GetCapSlpBothSidesPrintAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpBothSidesPrintDelegate == null)) {
                this.onBeginGetCapSlpBothSidesPrintDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpBothSidesPrint);
            }
            if ((this.onEndGetCapSlpBothSidesPrintDelegate == null)) {
                this.onEndGetCapSlpBothSidesPrintDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpBothSidesPrint);
            }
            if ((this.onGetCapSlpBothSidesPrintCompletedDelegate == null)) {
                this.onGetCapSlpBothSidesPrintCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpBothSidesPrintCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpBothSidesPrintDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpBothSidesPrintDelegate, this.onGetCapSlpBothSidesPrintCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpCartridgeSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpCartridgeSensor(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetCapSlpCartridgeSensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpCartridgeSensor(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpCartridgeSensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpCartridgeSensor(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpCartridgeSensor(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetCapSlpCartridgeSensor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpCartridgeSensorCompleted(object state) {
            if ((this.GetCapSlpCartridgeSensorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpCartridgeSensorCompleted(this, new GetCapSlpCartridgeSensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpCartridgeSensorAsync(string ConsumerID) {
            this.GetCapSlpCartridgeSensorAsync(ConsumerID, null);
        }
        
        public void GetCapSlpCartridgeSensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpCartridgeSensorDelegate == null)) {
                this.onBeginGetCapSlpCartridgeSensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpCartridgeSensor);
            }
            if ((this.onEndGetCapSlpCartridgeSensorDelegate == null)) {
                this.onEndGetCapSlpCartridgeSensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpCartridgeSensor);
            }
            if ((this.onGetCapSlpCartridgeSensorCompletedDelegate == null)) {
                this.onGetCapSlpCartridgeSensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpCartridgeSensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpCartridgeSensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpCartridgeSensorDelegate, this.onGetCapSlpCartridgeSensorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpColor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpColor(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetCapSlpColor(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpColor(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpColor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpColor(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpColor(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetCapSlpColor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpColorCompleted(object state) {
            if ((this.GetCapSlpColorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpColorCompleted(this, new GetCapSlpColorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpColorAsync(string ConsumerID) {
            this.GetCapSlpColorAsync(ConsumerID, null);
        }
        
        public void GetCapSlpColorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpColorDelegate == null)) {
                this.onBeginGetCapSlpColorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpColor);
            }
            if ((this.onEndGetCapSlpColorDelegate == null)) {
                this.onEndGetCapSlpColorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpColor);
            }
            if ((this.onGetCapSlpColorCompletedDelegate == null)) {
                this.onGetCapSlpColorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpColorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpColorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpColorDelegate, this.onGetCapSlpColorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapSlpPageMode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapSlpPageMode(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapSlpPageMode(System.IAsyncResult result) {
            return base.Channel.EndGetCapSlpPageMode(result);
        }
        
        private System.IAsyncResult OnBeginGetCapSlpPageMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapSlpPageMode(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapSlpPageMode(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapSlpPageMode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapSlpPageModeCompleted(object state) {
            if ((this.GetCapSlpPageModeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapSlpPageModeCompleted(this, new GetCapSlpPageModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapSlpPageModeAsync(string ConsumerID) {
            this.GetCapSlpPageModeAsync(ConsumerID, null);
        }
        
        public void GetCapSlpPageModeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapSlpPageModeDelegate == null)) {
                this.onBeginGetCapSlpPageModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapSlpPageMode);
            }
            if ((this.onEndGetCapSlpPageModeDelegate == null)) {
                this.onEndGetCapSlpPageModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapSlpPageMode);
            }
            if ((this.onGetCapSlpPageModeCompletedDelegate == null)) {
                this.onGetCapSlpPageModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapSlpPageModeCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapSlpPageModeDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapSlpPageModeDelegate, this.onGetCapSlpPageModeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapMapCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapMapCharacterSet(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapMapCharacterSet(System.IAsyncResult result) {
            return base.Channel.EndGetCapMapCharacterSet(result);
        }
        
        private System.IAsyncResult OnBeginGetCapMapCharacterSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapMapCharacterSet(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapMapCharacterSet(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapMapCharacterSet(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapMapCharacterSetCompleted(object state) {
            if ((this.GetCapMapCharacterSetCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapMapCharacterSetCompleted(this, new GetCapMapCharacterSetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapMapCharacterSetAsync(string ConsumerID) {
            this.GetCapMapCharacterSetAsync(ConsumerID, null);
        }
        
        public void GetCapMapCharacterSetAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapMapCharacterSetDelegate == null)) {
                this.onBeginGetCapMapCharacterSetDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapMapCharacterSet);
            }
            if ((this.onEndGetCapMapCharacterSetDelegate == null)) {
                this.onEndGetCapMapCharacterSetDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapMapCharacterSet);
            }
            if ((this.onGetCapMapCharacterSetCompletedDelegate == null)) {
                this.onGetCapMapCharacterSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapMapCharacterSetCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapMapCharacterSetDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapMapCharacterSetDelegate, this.onGetCapMapCharacterSetCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapTransaction(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapTransaction(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapTransaction(System.IAsyncResult result) {
            return base.Channel.EndGetCapTransaction(result);
        }
        
        private System.IAsyncResult OnBeginGetCapTransaction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapTransaction(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapTransaction(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapTransaction(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapTransactionCompleted(object state) {
            if ((this.GetCapTransactionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapTransactionCompleted(this, new GetCapTransactionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapTransactionAsync(string ConsumerID) {
            this.GetCapTransactionAsync(ConsumerID, null);
        }
        
        public void GetCapTransactionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapTransactionDelegate == null)) {
                this.onBeginGetCapTransactionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapTransaction);
            }
            if ((this.onEndGetCapTransactionDelegate == null)) {
                this.onEndGetCapTransactionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapTransaction);
            }
            if ((this.onGetCapTransactionCompletedDelegate == null)) {
                this.onGetCapTransactionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapTransactionCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapTransactionDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapTransactionDelegate, this.onGetCapTransactionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnPresent(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnPresent(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnPresent(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnPresent(result);
        }
        
        private System.IAsyncResult OnBeginGetCapJrnPresent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnPresent(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapJrnPresent(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnPresent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapJrnPresentCompleted(object state) {
            if ((this.GetCapJrnPresentCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnPresentCompleted(this, new GetCapJrnPresentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnPresentAsync(string ConsumerID) {
            this.GetCapJrnPresentAsync(ConsumerID, null);
        }
        
        public void GetCapJrnPresentAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnPresentDelegate == null)) {
                this.onBeginGetCapJrnPresentDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapJrnPresent);
            }
            if ((this.onEndGetCapJrnPresentDelegate == null)) {
                this.onEndGetCapJrnPresentDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapJrnPresent);
            }
            if ((this.onGetCapJrnPresentCompletedDelegate == null)) {
                this.onGetCapJrnPresentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnPresentCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnPresentDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnPresentDelegate, this.onGetCapJrnPresentCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrn2Color(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrn2Color(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrn2Color(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrn2Color(result);
        }
        
        private System.IAsyncResult OnBeginGetCapJrn2Color(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrn2Color(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapJrn2Color(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrn2Color(result);
            return new object[] {
                    retVal};
        }
    }
}
