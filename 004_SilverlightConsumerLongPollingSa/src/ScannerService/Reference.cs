namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Unified POS service exception
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="UposException", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class UposException : object, System.ComponentModel.INotifyPropertyChanged {
        private Silverlight_ConsumerLongPollingSample.ScannerService.ErrorCode ErrorCodeField;
        
        private int ErrorCodeExtendedField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.ErrorCode ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCodeExtended {
            get {
                return this.ErrorCodeExtendedField;
            }
            set {
                if ((this.ErrorCodeExtendedField.Equals(value) != true)) {
                    this.ErrorCodeExtendedField = value;
                    this.RaisePropertyChanged("ErrorCodeExtended");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler prevPropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler currPropertyChanged = this.propertyChangedHandler;
                do {
                    prevPropertyChanged = currPropertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler newPropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(prevPropertyChanged, value)));
                    currPropertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, newPropertyChanged, prevPropertyChanged);
                }
                while ((object.ReferenceEquals(currPropertyChanged, prevPropertyChanged) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler prevPropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler currPropertyChanged = this.propertyChangedHandler;
                do {
                    prevPropertyChanged = currPropertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler newPropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(prevPropertyChanged, value)));
                    currPropertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, newPropertyChanged, prevPropertyChanged);
                }
                while ((object.ReferenceEquals(currPropertyChanged, prevPropertyChanged) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PowerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ControlState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PowerReporting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PowerNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusUpdateEventResponse))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DirectIOEventResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UposException))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HealthCheckLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompareFirmwareResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatisticList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Statistic))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UposVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusUpdateEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScannerEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DirectIOEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorLocus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DataEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScannerEventResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DataEventResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorEventResponse))]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectIOData", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DirectIOData : object, System.ComponentModel.INotifyPropertyChanged {
        private int DataField;
        
        private object ObjField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {
            get {
                return this.DataField;
            }
            set {
                if ((this.DataField.Equals(value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {
            get {
                return this.ObjField;
            }
            set {
                if ((object.ReferenceEquals(this.ObjField, value) != true)) {
                    this.ObjField = value;
                    this.RaisePropertyChanged("Obj");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler prevPropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler currPropertyChanged = this.propertyChangedHandler;
                do {
                    prevPropertyChanged = currPropertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler newPropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(prevPropertyChanged, value)));
                    currPropertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, newPropertyChanged, prevPropertyChanged);
                }
                while ((object.ReferenceEquals(currPropertyChanged, prevPropertyChanged) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler prevPropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler currPropertyChanged = this.propertyChangedHandler;
                do {
                    prevPropertyChanged = currPropertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler newPropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(prevPropertyChanged, value)));
                    currPropertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, newPropertyChanged, prevPropertyChanged);
                }
                while ((object.ReferenceEquals(currPropertyChanged, prevPropertyChanged) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Statistic", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public class Statistic : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        private string ValueField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler prevPropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler currPropertyChanged = this.propertyChangedHandler;
                do {
                    prevPropertyChanged = currPropertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler newPropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(prevPropertyChanged, value)));
                    currPropertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, newPropertyChanged, prevPropertyChanged);
                }
                while ((object.ReferenceEquals(currPropertyChanged, prevPropertyChanged) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler prevPropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler currPropertyChanged = this.propertyChangedHandler;
                do {
                    prevPropertyChanged = currPropertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler newPropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(prevPropertyChanged, value)));
                    currPropertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, newPropertyChanged, prevPropertyChanged);
                }
                while ((object.ReferenceEquals(currPropertyChanged, prevPropertyChanged) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="StatisticList", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/", ItemName="Statistic")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StatisticList : System.Collections.ObjectModel.ObservableCollection<Silverlight_ConsumerLongPollingSample.ScannerService.Statistic> {
    }
}
