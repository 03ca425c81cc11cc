namespace UnifiedPOS.BillDispenser.V1_3
{
   /// <summary>
   /// Value of DeviceStatus: OK, or which cash units are empty, nearly empty or jammed.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/")]
   public enum CashChangerStatus
   {
      [System.Runtime.Serialization.EnumMember]
      OK = 0,
      [System.Runtime.Serialization.EnumMember]
      Empty = 1,
      [System.Runtime.Serialization.EnumMember]
      NearEmpty = 2,
      [System.Runtime.Serialization.EnumMember]
      Jam = 3,
   }
}
