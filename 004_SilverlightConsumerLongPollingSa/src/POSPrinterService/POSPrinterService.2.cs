namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PageModePrintControl", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PageModePrintControl : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cancel = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PageMode = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrintSave = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PageModePrintDirection", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PageModePrintDirection : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BottomToTop = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LeftToRight = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RightToLeft = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TopToBottom = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerState", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PowerState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OffOffline = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterCartridgeStates", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterCartridgeStates : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cleaning = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Empty = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NearEnd = 2,
        
        // The provider names this member Ok; the wire carries that name.
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Ok")]
        OK = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Removed = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterLineStyle", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterLineStyle : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BrokenLine = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChainLine = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoubleSolidLine = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleSolidLine = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterSide", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterSide : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Opposite = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Side1 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Side2 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterStation", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterStation : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Journal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Receipt = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slip = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwoReceiptJournal = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwoSlipJournal = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwoSlipReceipt = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrinterTransactionControl", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterTransactionControl : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transaction = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Rotation", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum Rotation : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left90 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right90 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rotate180 = 3,
    }
}
