namespace UnifiedPOS.MotionSensor.V1_3 {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CompareFirmwareResult", Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
    public enum CompareFirmwareResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lower = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Newer = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Different = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ControlState", Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
    public enum ControlState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ErrorCode", Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
    public enum ErrorCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Claimed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotClaimed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoService = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Illegal = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoHardware = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoExist = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exists = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Extended = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deprecated = 14,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HealthCheckLevel", Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
    public enum HealthCheckLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interactive = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PowerNotification", Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
    public enum PowerNotification : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PowerReporting", Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
    public enum PowerReporting : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Combined = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PowerState", Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
    public enum PowerState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OffOrOffline = 4,
    }
}
