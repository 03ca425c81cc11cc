namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UposException", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class UposException : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorCode ErrorCodeField;
        
        private int ErrorCodeExtendedField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UposVersion", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class UposVersion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int BuildField;
        
        private int MajorField;
        
        private int MinorField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="POSPrinterEvent", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public partial class POSPrinterEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOEvent DirectIOEventField;
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorEvent ErrorEventField;
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.OutputCompleteEvent OutputCompleteEventField;
        
        private Silverlight_ConsumerLongPollingSample.POSPrinterService.StatusUpdateEvent StatusUpdateEventField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOEvent DirectIOEvent {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.ErrorEvent ErrorEvent {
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.OutputCompleteEvent OutputCompleteEvent {
            get {
                return this.OutputCompleteEventField;
            }
            set {
                if ((object.ReferenceEquals(this.OutputCompleteEventField, value) != true)) {
                    this.OutputCompleteEventField = value;
                    this.RaisePropertyChanged("OutputCompleteEvent");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.StatusUpdateEvent StatusUpdateEvent {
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
    }
}
