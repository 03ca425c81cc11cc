namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System.Runtime.Serialization;
    using System;
    
    // The data contracts of the POSPrinter provider (UnifiedPOS.POSPrinter.V1_3) that the other
    // files of this proxy do not hold: the same names, members and namespace, so they bind on the
    // wire. Enum values are serialized by member name, so their numbers need not match.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectIOData", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class DirectIOData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int DataField;
        
        private object ObjField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectIOEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class DirectIOEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int DataField;
        
        private int EventIDField;
        
        private int EventNumberField;
        
        private object ObjField;
        
        private string SourceField;
        
        private System.DateTime TimeStampField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class ErrorEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorCode ErrorCodeField;
        
        private int ErrorCodeExtendedField;
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorLocus ErrorLocusField;
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorResponse ErrorResponseField;
        
        private int EventIDField;
        
        private string SourceField;
        
        private System.DateTime TimeStampField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorCode ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((object.Equals(this.ErrorCodeField, value) != true)) {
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
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorLocus ErrorLocus {
            get {
                return this.ErrorLocusField;
            }
            set {
                if ((object.Equals(this.ErrorLocusField, value) != true)) {
                    this.ErrorLocusField = value;
                    this.RaisePropertyChanged("ErrorLocus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorResponse ErrorResponse {
            get {
                return this.ErrorResponseField;
            }
            set {
                if ((object.Equals(this.ErrorResponseField, value) != true)) {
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputCompleteEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class OutputCompleteEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EventIDField;
        
        private int OutputIDField;
        
        private string SourceField;
        
        private System.DateTime TimeStampField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
        public int OutputID {
            get {
                return this.OutputIDField;
            }
            set {
                if ((this.OutputIDField.Equals(value) != true)) {
                    this.OutputIDField = value;
                    this.RaisePropertyChanged("OutputID");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusUpdateEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class StatusUpdateEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EventIDField;
        
        private string SourceField;
        
        private int StatusField;
        
        private System.DateTime TimeStampField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="POSPrinterEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class POSPrinterEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOEventResponse DirectIOEventResponseField;
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorEventResponse ErrorEventResponseField;
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.OutputCompleteEventResponse OutputCompleteEventResponseField;
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.StatusUpdateEventResponse StatusUpdateEventResponseField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOEventResponse DirectIOEventResponse {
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
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorEventResponse ErrorEventResponse {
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
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.OutputCompleteEventResponse OutputCompleteEventResponse {
            get {
                return this.OutputCompleteEventResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.OutputCompleteEventResponseField, value) != true)) {
                    this.OutputCompleteEventResponseField = value;
                    this.RaisePropertyChanged("OutputCompleteEventResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.StatusUpdateEventResponse StatusUpdateEventResponse {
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DirectIOEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class DirectIOEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOData DirectIODataField;
        
        private int EventIDField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOData DirectIOData {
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class ErrorEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorResponse ErrorResponseField;
        
        private int EventIDField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorResponse ErrorResponse {
            get {
                return this.ErrorResponseField;
            }
            set {
                if ((object.Equals(this.ErrorResponseField, value) != true)) {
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputCompleteEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class OutputCompleteEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EventIDField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusUpdateEventResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class StatusUpdateEventResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EventIDField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Point", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class Point : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int XField;
        
        private int YField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int X {
            get {
                return this.XField;
            }
            set {
                if ((this.XField.Equals(value) != true)) {
                    this.XField = value;
                    this.RaisePropertyChanged("X");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Y {
            get {
                return this.YField;
            }
            set {
                if ((this.YField.Equals(value) != true)) {
                    this.YField = value;
                    this.RaisePropertyChanged("Y");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Rectangle", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class Rectangle : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int HeightField;
        
        private int WidthField;
        
        private int XField;
        
        private int YField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Height {
            get {
                return this.HeightField;
            }
            set {
                if ((this.HeightField.Equals(value) != true)) {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Width {
            get {
                return this.WidthField;
            }
            set {
                if ((this.WidthField.Equals(value) != true)) {
                    this.WidthField = value;
                    this.RaisePropertyChanged("Width");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int X {
            get {
                return this.XField;
            }
            set {
                if ((this.XField.Equals(value) != true)) {
                    this.XField = value;
                    this.RaisePropertyChanged("X");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Y {
            get {
                return this.YField;
            }
            set {
                if ((this.YField.Equals(value) != true)) {
                    this.YField = value;
                    this.RaisePropertyChanged("Y");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Statistic", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class Statistic : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        private string ValueField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Position", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class Position : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int EndPositionField;
        
        private int StartPositionField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EndPosition {
            get {
                return this.EndPositionField;
            }
            set {
                if ((this.EndPositionField.Equals(value) != true)) {
                    this.EndPositionField = value;
                    this.RaisePropertyChanged("EndPosition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StartPosition {
            get {
                return this.StartPositionField;
            }
            set {
                if ((this.StartPositionField.Equals(value) != true)) {
                    this.StartPositionField = value;
                    this.RaisePropertyChanged("StartPosition");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CharacterSetList", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName="CharacterSet")]
    public class CharacterSetList : System.Collections.ObjectModel.ObservableCollection<int> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="FontTypefaceList", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName="FontTypeface")]
    public class FontTypefaceList : System.Collections.ObjectModel.ObservableCollection<string> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="LineCharsList", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName="LineChars")]
    public class LineCharsList : System.Collections.ObjectModel.ObservableCollection<int> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="RotationList", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName="Rotation")]
    public class RotationList : System.Collections.ObjectModel.ObservableCollection<Silverlight_ConsumerLongPollingSample.POSPrinterService.Rotation> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="StatisticList", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName="Statistic")]
    public class StatisticList : System.Collections.ObjectModel.ObservableCollection<Silverlight_ConsumerLongPollingSample.POSPrinterService.Statistic> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="PositionList", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName="Position")]
    public class PositionList : System.Collections.ObjectModel.ObservableCollection<Silverlight_ConsumerLongPollingSample.POSPrinterService.Position> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HealthCheckLevel", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum HealthCheckLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interactive = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MapMode", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum MapMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dots = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        English = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Metric = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Twips = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerNotification", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PowerNotification : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerReporting", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PowerReporting : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Advanced = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterCartridgeNotify", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterCartridgeNotify : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterErrorLevel", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterErrorLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fatal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recoverable = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterLogoLocation", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterLogoLocation : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bottom = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Top = 1,
    }
}
