namespace UnifiedPOS.Keylock.V1_3 {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CompareFirmwareResult", Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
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
}
