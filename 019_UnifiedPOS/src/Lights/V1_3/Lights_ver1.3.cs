namespace UnifiedPOS.Lights.V1_3 {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CompareFirmwareResult", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Lights/")]
    public enum CompareFirmwareResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CFV_FIRMWARE_OLDER = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CFV_FIRMWARE_SAME = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CFV_FIRMWARE_NEWER = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CFV_FIRMWARE_DIFFERENT = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CFV_FIRMWARE_UNKNOWN = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ControlState", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Lights/")]
    public enum ControlState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        S_CLOSED = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        S_IDLE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        S_BUSY = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        S_ERROR = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ErrorCode", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Lights/")]
    public enum ErrorCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_CLOSED = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_CLAIMED = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOTCLAIMED = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOSERVICE = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_DISABLED = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_ILLEGAL = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOHARDWARE = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_OFFLINE = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOEXIST = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_EXISTS = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_FAILURE = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_TIMEOUT = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_BUSY = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_EXTENDED = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_DEPRECATED = 14,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HealthCheckLevel", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Lights/")]
    public enum HealthCheckLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CH_INTERNAL = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CH_EXTERNAL = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CH_INTERACTIVE = 2,
    }
}
