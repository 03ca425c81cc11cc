namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfStatistic", Namespace="http://dalrilin.com/", ItemName="Statistic")]
    public class StatisticList : System.Collections.Generic.List<Statistic>, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfPosition", Namespace="http://dalrilin.com/", ItemName="Position")]
    public class PositionList : System.Collections.Generic.List<Position>, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
}

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterStation", Namespace="http://dalrilin.com/")]
    public enum PrinterStation : byte {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slip = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Journal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Receipt = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scanner = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterLineStyle", Namespace="http://dalrilin.com/")]
    public enum PrinterLineStyle {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Solid = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clear = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrackDataSource", Namespace="http://dalrilin.com/")]
    public enum TrackDataSource : byte {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrackCapability = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrackEvents = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterSide", Namespace="http://dalrilin.com/")]
    public enum PrinterSide {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Front = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Back = 2,
    }
}

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Statistic", Namespace="http://dalrilin.com/")]
    public partial class Statistic : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ValueField;
              
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal Value {
            get {
                return this.ValueField;
            }
            set {
                if ((this.ValueField.Equals(value) != true)) {
                    this.ValueField = value;
                }
            }
        }
    }
}

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PageModePrintControl", Namespace="http://dalrilin.com/")]
    public enum PageModePrintControl {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Data = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Print = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stamp = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Position", Namespace="http://dalrilin.com/")]
    public partial class Position : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeltaYPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int XPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int YPositionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int XStartPosField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int YStartPosField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int XEndPosField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int YEndPosField;
        
        private bool DeltaYPositionFieldSpecified;
        
        private bool XPositionFieldSpecified;
        
        private bool YPositionFieldSpecified;

        private bool XStartPosFieldSpecified;

        private bool YStartPosFieldSpecified;

        private bool XEndPosFieldSpecified;

        private bool YEndPosFieldSpecified;        
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeltaYPosition {
            get {
                return this.DeltaYPositionField;
            }
            set {
                this.DeltaYPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeltaYPositionSpecified {
            get {
                return this.DeltaYPositionFieldSpecified;
            }
            set {
                this.DeltaYPositionFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int XPosition {
            get {
                return this.XPositionField;
            }
            set {
                this.XPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool XPositionSpecified {
            get {
                return this.XPositionFieldSpecified;
            }
            set {
                this.XPositionFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int YPosition {
            get {
                return this.YPositionField;
            }
            set {
                this.YPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool YPositionSpecified {
            get {
                return this.YPositionFieldSpecified;
            }
            set {
                this.YPositionFieldSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int XStartPos {
            get {
                return this.XStartPosField;
            }
            set {
                this.XStartPosField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool XStartPosSpecified {
            get {
                return this.XStartPosFieldSpecified;
            }
            set {
                this.XStartPosFieldSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int YStartPos {
            get {
                return this.YStartPosField;
            }
            set {
                this.YStartPosField = value;
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool YStartPosSpecified {
            get {
                return this.YStartPosFieldSpecified;
            }
            set {
                this.YStartPosFieldSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int XEndPos {
            get {
                return this.XEndPosField;
            }
            set {
                this.XEndPosField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool XEndPosSpecified {
            get {
                return this.XEndPosFieldSpecified;
            }
            set {
                this.XEndPosFieldSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int YEndPos {
            get {
                return this.YEndPosField;
            }
            set {
                this.YEndPosField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool YEndPosSpecified {
            get {
                return this.YEndPosFieldSpecified;
            }
            set {
                this.YEndPosFieldSpecified = value;
            }
        }
    }
}
