namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UposVersion", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public partial class UposVersion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int BuildField;
        
        private int MajorField;
        
        private int MinorField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Build {
            get {
                return this.BuildField;
            }
            set {
                if ((this.BuildField.Equals(value) != true)) {
                    this.BuildField = value;
                    this.RaisePropertyChanged("Build");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Major {
            get {
                return this.MajorField;
            }
            set {
                if ((this.MajorField.Equals(value) != true)) {
                    this.MajorField = value;
                    this.RaisePropertyChanged("Major");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Minor {
            get {
                return this.MinorField;
            }
            set {
                if ((this.MinorField.Equals(value) != true)) {
                    this.MinorField = value;
                    this.RaisePropertyChanged("Minor");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScannerEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public partial class ScannerEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.ScannerService.DataEvent DataEventField;
        
        private Silverlight_ConsumerLongPollingSample.ScannerService.DirectIOEvent DirectIOEventField;
        
        private Silverlight_ConsumerLongPollingSample.ScannerService.ErrorEvent ErrorEventField;
        
        private Silverlight_ConsumerLongPollingSample.ScannerService.StatusUpdateEvent StatusUpdateEventField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.DataEvent DataEvent {
            get {
                return this.DataEventField;
            }
            set {
                if ((object.ReferenceEquals(this.DataEventField, value) != true)) {
                    this.DataEventField = value;
                    this.RaisePropertyChanged("DataEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.DirectIOEvent DirectIOEvent {
            get {
                return this.DirectIOEventField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectIOEventField, value) != true)) {
                    this.DirectIOEventField = value;
                    this.RaisePropertyChanged("DirectIOEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.ErrorEvent ErrorEvent {
            get {
                return this.ErrorEventField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorEventField, value) != true)) {
                    this.ErrorEventField = value;
                    this.RaisePropertyChanged("ErrorEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.StatusUpdateEvent StatusUpdateEvent {
            get {
                return this.StatusUpdateEventField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusUpdateEventField, value) != true)) {
                    this.StatusUpdateEventField = value;
                    this.RaisePropertyChanged("StatusUpdateEvent");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public partial class DataEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EventIDField;
        
        private string SourceField;
        
        private int StatusField;
        
        private System.DateTime TimeStampField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                if ((this.TimeStampField.Equals(value) != true)) {
                    this.TimeStampField = value;
                    this.RaisePropertyChanged("TimeStamp");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectIOEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposException))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.ErrorCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.HealthCheckLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.DirectIOData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.CompareFirmwareResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.StatisticList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.Statistic))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEventResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.UposVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.ControlState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.DataEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.PowerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.ErrorEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.ErrorLocus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.ErrorResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.StatusUpdateEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.DataEventResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.DirectIOEventResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.ErrorEventResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.StatusUpdateEventResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.PowerNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Silverlight_ConsumerLongPollingSample.ScannerService.PowerReporting))]
    public partial class DirectIOEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int DataField;
        
        private int EventIDField;
        
        private int EventNumberField;
        
        private object ObjField;
        
        private string SourceField;
        
        private System.DateTime TimeStampField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventNumber {
            get {
                return this.EventNumberField;
            }
            set {
                if ((this.EventNumberField.Equals(value) != true)) {
                    this.EventNumberField = value;
                    this.RaisePropertyChanged("EventNumber");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                if ((this.TimeStampField.Equals(value) != true)) {
                    this.TimeStampField = value;
                    this.RaisePropertyChanged("TimeStamp");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public partial class ErrorEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.ScannerService.ErrorCode ErrorCodeField;
        
        private int ErrorCodeExtendedField;
        
        private Silverlight_ConsumerLongPollingSample.ScannerService.ErrorLocus ErrorLocusField;
        
        private Silverlight_ConsumerLongPollingSample.ScannerService.ErrorResponse ErrorResponseField;
        
        private int EventIDField;
        
        private string SourceField;
        
        private System.DateTime TimeStampField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.ErrorLocus ErrorLocus {
            get {
                return this.ErrorLocusField;
            }
            set {
                if ((this.ErrorLocusField.Equals(value) != true)) {
                    this.ErrorLocusField = value;
                    this.RaisePropertyChanged("ErrorLocus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.ErrorResponse ErrorResponse {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                if ((this.TimeStampField.Equals(value) != true)) {
                    this.TimeStampField = value;
                    this.RaisePropertyChanged("TimeStamp");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusUpdateEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public partial class StatusUpdateEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EventIDField;
        
        private string SourceField;
        
        private int StatusField;
        
        private System.DateTime TimeStampField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                if ((this.TimeStampField.Equals(value) != true)) {
                    this.TimeStampField = value;
                    this.RaisePropertyChanged("TimeStamp");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScannerEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public partial class ScannerEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.ScannerService.DataEventResponse DataEventResponseField;

        private Silverlight_ConsumerLongPollingSample.ScannerService.DirectIOEventResponse DirectIOEventResponseField;

        private Silverlight_ConsumerLongPollingSample.ScannerService.ErrorEventResponse ErrorEventResponseField;

        private Silverlight_ConsumerLongPollingSample.ScannerService.StatusUpdateEventResponse StatusUpdateEventResponseField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.DataEventResponse DataEventResponse {
            get {
                return this.DataEventResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.DataEventResponseField, value) != true)) {
                    this.DataEventResponseField = value;
                    this.RaisePropertyChanged("DataEventResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.DirectIOEventResponse DirectIOEventResponse {
            get {
                return this.DirectIOEventResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectIOEventResponseField, value) != true)) {
                    this.DirectIOEventResponseField = value;
                    this.RaisePropertyChanged("DirectIOEventResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.ErrorEventResponse ErrorEventResponse {
            get {
                return this.ErrorEventResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorEventResponseField, value) != true)) {
                    this.ErrorEventResponseField = value;
                    this.RaisePropertyChanged("ErrorEventResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.ScannerService.StatusUpdateEventResponse StatusUpdateEventResponse {
            get {
                return this.StatusUpdateEventResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusUpdateEventResponseField, value) != true)) {
                    this.StatusUpdateEventResponseField = value;
                    this.RaisePropertyChanged("StatusUpdateEventResponse");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
    public partial class DataEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EventIDField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;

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
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1 = this.PropertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged1;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, propertyChanged3, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged1, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
