namespace UnifiedPOS.Keylock.V1_3 {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ControlState", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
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
}
