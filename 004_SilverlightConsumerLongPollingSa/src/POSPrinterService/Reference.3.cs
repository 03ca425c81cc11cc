namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BarCodeTextPosition", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum BarCodeTextPosition : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Above = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Below = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BitmapType", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum BitmapType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bmp = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gif = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Jpeg = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CharacterSetCapability", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum CharacterSetCapability : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alpha = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ascii = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kana = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kanji = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unicode = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompareFirmwareResult", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum CompareFirmwareResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Different = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Newer = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Older = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Same = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControlState", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum ControlState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorCode", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum ErrorCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Claimed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deprecated = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exists = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Extended = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Illegal = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoExist = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoHardware = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoService = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotClaimed = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 15,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorLocus", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum ErrorLocus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Input = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputData = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Output = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorResponse", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum ErrorResponse : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clear = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContinueInput = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retry = 2,
    }
}
