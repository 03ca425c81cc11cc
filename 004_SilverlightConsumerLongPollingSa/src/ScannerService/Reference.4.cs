namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HealthCheckLevel", Namespace="http://schemas.datacontract.org/2004/07/OPOS")]
    public enum HealthCheckLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interactive = 3,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectIOData", Namespace="http://schemas.datacontract.org/2004/07/OPOS")]
    public partial class DirectIOData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int DataField;
        
        private byte[] ObjectField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Object {
            get {
                return this.ObjectField;
            }
            set {
                this.ObjectField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompareFirmwareResult", Namespace="http://schemas.datacontract.org/2004/07/OPOS")]
    public enum CompareFirmwareResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OLD = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SAME = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEW = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNCOMPARABLE = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="OPOS", ConfigurationName="ScannerService.Scanner")]
    public interface Scanner {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/GetScanDataRequest", ReplyAction="OPOS/Scanner/GetScanDataResponse")]
        System.IAsyncResult BeginGetScanData(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetScanData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/GetScanDataLabelRequest", ReplyAction="OPOS/Scanner/GetScanDataLabelResponse")]
        System.IAsyncResult BeginGetScanDataLabel(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetScanDataLabel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/GetScanDataTypeRequest", ReplyAction="OPOS/Scanner/GetScanDataTypeResponse")]
        System.IAsyncResult BeginGetScanDataType(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetScanDataType(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/ClaimRequest", ReplyAction="OPOS/Scanner/ClaimResponse")]
        System.IAsyncResult BeginClaim(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState);
        
        void EndClaim(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/ReleaseRequest", ReplyAction="OPOS/Scanner/ReleaseResponse")]
        System.IAsyncResult BeginRelease(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndRelease(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/CheckHealthRequest", ReplyAction="OPOS/Scanner/CheckHealthResponse")]
        System.IAsyncResult BeginCheckHealth(string ConsumerID, HealthCheckLevel Level, System.AsyncCallback callback, object asyncState);
        
        void EndCheckHealth(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/ClearInputRequest", ReplyAction="OPOS/Scanner/ClearInputResponse")]
        System.IAsyncResult BeginClearInput(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndClearInput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/ClearInputPropertiesRequest", ReplyAction="OPOS/Scanner/ClearInputPropertiesResponse")]
        System.IAsyncResult BeginClearInputProperties(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndClearInputProperties(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/DirectIORequest", ReplyAction="OPOS/Scanner/DirectIOResponse")]
        System.IAsyncResult BeginDirectIO(string ConsumerID, int Command, int Data, object Obj, System.AsyncCallback callback, object asyncState);
        
        DirectIOData EndDirectIO(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="OPOS/Scanner/CompareFirmwareVersionRequest", ReplyAction="OPOS/Scanner/CompareFirmwareVersionResponse")]
        System.IAsyncResult BeginCompareFirmwareVersion(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState);
        
        CompareFirmwareResult EndCompareFirmwareVersion(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ScannerClient : System.ServiceModel.ClientBase<Scanner>, Scanner {
        #region 事件
        public event System.EventHandler<GetPhysicalDeviceNameCompletedEventArgs> GetPhysicalDeviceNameCompleted;

        public event System.EventHandler<GetDecodeDataCompletedEventArgs> GetDecodeDataCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDecodeDataCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        #endregion
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetScanData(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScanData(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] Scanner.EndGetScanData(System.IAsyncResult result) {
            return base.Channel.EndGetScanData(result);
        }
        
        private System.IAsyncResult OnBeginGetScanData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetScanData(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetScanData(System.IAsyncResult result) {
            byte[] retVal = ((Scanner)(this)).EndGetScanData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScanDataCompleted(object state) {
            if ((this.GetScanDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetScanDataCompleted(this, new GetScanDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScanDataAsync(string ConsumerID) {
            this.GetScanDataAsync(ConsumerID, null);
        }
        
        public void GetScanDataAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetScanDataDelegate == null)) {
                this.onBeginGetScanDataDelegate = new BeginOperationDelegate(this.OnBeginGetScanData);
            }
            if ((this.onEndGetScanDataDelegate == null)) {
                this.onEndGetScanDataDelegate = new EndOperationDelegate(this.OnEndGetScanData);
            }
            if ((this.onGetScanDataCompletedDelegate == null)) {
                this.onGetScanDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScanDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetScanDataDelegate, new object[] {
                        ConsumerID}, this.onEndGetScanDataDelegate, this.onGetScanDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetScanDataLabel(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScanDataLabel(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] Scanner.EndGetScanDataLabel(System.IAsyncResult result) {
            return base.Channel.EndGetScanDataLabel(result);
        }
        
        private System.IAsyncResult OnBeginGetScanDataLabel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetScanDataLabel(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetScanDataLabel(System.IAsyncResult result) {
            byte[] retVal = ((Scanner)(this)).EndGetScanDataLabel(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScanDataLabelCompleted(object state) {
            if ((this.GetScanDataLabelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetScanDataLabelCompleted(this, new GetScanDataLabelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScanDataLabelAsync(string ConsumerID) {
            this.GetScanDataLabelAsync(ConsumerID, null);
        }
        
        public void GetScanDataLabelAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetScanDataLabelDelegate == null)) {
                this.onBeginGetScanDataLabelDelegate = new BeginOperationDelegate(this.OnBeginGetScanDataLabel);
            }
            if ((this.onEndGetScanDataLabelDelegate == null)) {
                this.onEndGetScanDataLabelDelegate = new EndOperationDelegate(this.OnEndGetScanDataLabel);
            }
            if ((this.onGetScanDataLabelCompletedDelegate == null)) {
                this.onGetScanDataLabelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScanDataLabelCompleted);
            }
            base.InvokeAsync(this.onBeginGetScanDataLabelDelegate, new object[] {
                        ConsumerID}, this.onEndGetScanDataLabelDelegate, this.onGetScanDataLabelCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetScanDataType(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScanDataType(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int Scanner.EndGetScanDataType(System.IAsyncResult result) {
            return base.Channel.EndGetScanDataType(result);
        }
        
        private System.IAsyncResult OnBeginGetScanDataType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetScanDataType(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetScanDataType(System.IAsyncResult result) {
            int retVal = ((Scanner)(this)).EndGetScanDataType(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScanDataTypeCompleted(object state) {
            if ((this.GetScanDataTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetScanDataTypeCompleted(this, new GetScanDataTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScanDataTypeAsync(string ConsumerID) {
            this.GetScanDataTypeAsync(ConsumerID, null);
        }
        
        public void GetScanDataTypeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetScanDataTypeDelegate == null)) {
                this.onBeginGetScanDataTypeDelegate = new BeginOperationDelegate(this.OnBeginGetScanDataType);
            }
            if ((this.onEndGetScanDataTypeDelegate == null)) {
                this.onEndGetScanDataTypeDelegate = new EndOperationDelegate(this.OnEndGetScanDataType);
            }
            if ((this.onGetScanDataTypeCompletedDelegate == null)) {
                this.onGetScanDataTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScanDataTypeCompleted);
            }
            base.InvokeAsync(this.onBeginGetScanDataTypeDelegate, new object[] {
                        ConsumerID}, this.onEndGetScanDataTypeDelegate, this.onGetScanDataTypeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginClaim(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaim(ConsumerID, Timeout, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndClaim(System.IAsyncResult result) {
            base.Channel.EndClaim(result);
        }
        
        private System.IAsyncResult OnBeginClaim(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int Timeout = ((int)(inValues[1]));
            return ((Scanner)(this)).BeginClaim(ConsumerID, Timeout, callback, asyncState);
        }
        
        private object[] OnEndClaim(System.IAsyncResult result) {
            ((Scanner)(this)).EndClaim(result);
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
        System.IAsyncResult Scanner.BeginRelease(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRelease(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndRelease(System.IAsyncResult result) {
            base.Channel.EndRelease(result);
        }
        
        private System.IAsyncResult OnBeginRelease(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginRelease(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndRelease(System.IAsyncResult result) {
            ((Scanner)(this)).EndRelease(result);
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
        System.IAsyncResult Scanner.BeginCheckHealth(string ConsumerID, HealthCheckLevel Level, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckHealth(ConsumerID, Level, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndCheckHealth(System.IAsyncResult result) {
            base.Channel.EndCheckHealth(result);
        }
        
        private System.IAsyncResult OnBeginCheckHealth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            HealthCheckLevel Level = ((HealthCheckLevel)(inValues[1]));
            return ((Scanner)(this)).BeginCheckHealth(ConsumerID, Level, callback, asyncState);
        }
        
        private object[] OnEndCheckHealth(System.IAsyncResult result) {
            ((Scanner)(this)).EndCheckHealth(result);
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
        System.IAsyncResult Scanner.BeginClearInput(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearInput(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndClearInput(System.IAsyncResult result) {
            base.Channel.EndClearInput(result);
        }
        
        private System.IAsyncResult OnBeginClearInput(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginClearInput(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndClearInput(System.IAsyncResult result) {
            ((Scanner)(this)).EndClearInput(result);
            return null;
        }
        
        private void OnClearInputCompleted(object state) {
            if ((this.ClearInputCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClearInputCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearInputAsync(string ConsumerID) {
            this.ClearInputAsync(ConsumerID, null);
        }
        
        public void ClearInputAsync(string ConsumerID, object userState) {
            if ((this.onBeginClearInputDelegate == null)) {
                this.onBeginClearInputDelegate = new BeginOperationDelegate(this.OnBeginClearInput);
            }
            if ((this.onEndClearInputDelegate == null)) {
                this.onEndClearInputDelegate = new EndOperationDelegate(this.OnEndClearInput);
            }
            if ((this.onClearInputCompletedDelegate == null)) {
                this.onClearInputCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearInputCompleted);
            }
            base.InvokeAsync(this.onBeginClearInputDelegate, new object[] {
                        ConsumerID}, this.onEndClearInputDelegate, this.onClearInputCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginClearInputProperties(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearInputProperties(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndClearInputProperties(System.IAsyncResult result) {
            base.Channel.EndClearInputProperties(result);
        }
        
        private System.IAsyncResult OnBeginClearInputProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginClearInputProperties(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndClearInputProperties(System.IAsyncResult result) {
            ((Scanner)(this)).EndClearInputProperties(result);
            return null;
        }
        
        private void OnClearInputPropertiesCompleted(object state) {
            if ((this.ClearInputPropertiesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClearInputPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearInputPropertiesAsync(string ConsumerID) {
            this.ClearInputPropertiesAsync(ConsumerID, null);
        }
        
        public void ClearInputPropertiesAsync(string ConsumerID, object userState) {
            if ((this.onBeginClearInputPropertiesDelegate == null)) {
                this.onBeginClearInputPropertiesDelegate = new BeginOperationDelegate(this.OnBeginClearInputProperties);
            }
            if ((this.onEndClearInputPropertiesDelegate == null)) {
                this.onEndClearInputPropertiesDelegate = new EndOperationDelegate(this.OnEndClearInputProperties);
            }
            if ((this.onClearInputPropertiesCompletedDelegate == null)) {
                this.onClearInputPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearInputPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginClearInputPropertiesDelegate, new object[] {
                        ConsumerID}, this.onEndClearInputPropertiesDelegate, this.onClearInputPropertiesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginDirectIO(string ConsumerID, int Command, int Data, object Obj, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDirectIO(ConsumerID, Command, Data, Obj, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DirectIOData Scanner.EndDirectIO(System.IAsyncResult result) {
            return base.Channel.EndDirectIO(result);
        }
        
        private System.IAsyncResult OnBeginDirectIO(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int Command = ((int)(inValues[1]));
            int Data = ((int)(inValues[2]));
            object Obj = ((object)(inValues[3]));
            return ((Scanner)(this)).BeginDirectIO(ConsumerID, Command, Data, Obj, callback, asyncState);
        }
        
        private object[] OnEndDirectIO(System.IAsyncResult result) {
            DirectIOData retVal = ((Scanner)(this)).EndDirectIO(result);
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
        System.IAsyncResult Scanner.BeginCompareFirmwareVersion(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCompareFirmwareVersion(ConsumerID, FirmwareFileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CompareFirmwareResult Scanner.EndCompareFirmwareVersion(System.IAsyncResult result) {
            return base.Channel.EndCompareFirmwareVersion(result);
        }
    }
}
