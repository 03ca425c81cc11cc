namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectIOEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public class DirectIOEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DirectIOData DirectIODataField;
        
        private int EventIDField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DirectIOData DirectIOData {
            get {
                return this.DirectIODataField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectIODataField, value) != true)) {
                    this.DirectIODataField = value;
                    this.RaisePropertyChanged("DirectIOData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {
            get {
                return this.EventIDField;
            }
            set {
                if ((this.EventIDField.Equals(value) != true)) {
                    this.EventIDField = value;
                    this.RaisePropertyChanged("EventID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedLocal = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = propertyChangedLocal;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    propertyChangedLocal = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updated, expected);
                }
                while ((object.ReferenceEquals(propertyChangedLocal, expected) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedLocal = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = propertyChangedLocal;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    propertyChangedLocal = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updated, expected);
                }
                while ((object.ReferenceEquals(propertyChangedLocal, expected) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public class ErrorEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ErrorResponse ErrorResponseField;
        
        private int EventIDField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorResponse ErrorResponse {
            get {
                return this.ErrorResponseField;
            }
            set {
                if ((this.ErrorResponseField.Equals(value) != true)) {
                    this.ErrorResponseField = value;
                    this.RaisePropertyChanged("ErrorResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {
            get {
                return this.EventIDField;
            }
            set {
                if ((this.EventIDField.Equals(value) != true)) {
                    this.EventIDField = value;
                    this.RaisePropertyChanged("EventID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedLocal = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = propertyChangedLocal;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    propertyChangedLocal = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updated, expected);
                }
                while ((object.ReferenceEquals(propertyChangedLocal, expected) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedLocal = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = propertyChangedLocal;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    propertyChangedLocal = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updated, expected);
                }
                while ((object.ReferenceEquals(propertyChangedLocal, expected) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusUpdateEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public class StatusUpdateEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EventIDField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {
            get {
                return this.EventIDField;
            }
            set {
                if ((this.EventIDField.Equals(value) != true)) {
                    this.EventIDField = value;
                    this.RaisePropertyChanged("EventID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedLocal = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = propertyChangedLocal;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    propertyChangedLocal = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updated, expected);
                }
                while ((object.ReferenceEquals(propertyChangedLocal, expected) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedLocal = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = propertyChangedLocal;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    propertyChangedLocal = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updated, expected);
                }
                while ((object.ReferenceEquals(propertyChangedLocal, expected) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetWSPOSVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetWSPOSVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UposVersion Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UposVersion)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PollForUPOSEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public PollForUPOSEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ScannerEvent Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ScannerEvent)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetPowerStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetPowerStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PowerState Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PowerState)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetDeviceControlVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetDeviceControlVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UposVersion Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UposVersion)(this.results[0]));
            }
        }
    }
}
