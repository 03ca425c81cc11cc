/*
 * Carries one denomination's count across the wire. The serializer reads and writes Count,
 * NominalValue and Type through these properties, which only store into and return the private
 * fields.
 */
using System;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class CashCount
   {
      private int count;
      private int nominalValue;
      private CashCountType type;
      /// <summary>
      /// There is no range check, so a negative Count or NominalValue passes through unchanged.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int Count
      {
         get => count;
         set => count = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int NominalValue
      {
         get => nominalValue;
         set => nominalValue = value;
      }
      [System.Runtime.Serialization.DataMember]
      public CashCountType Type
      {
         get => type;
         set => type = value;
      }
   }
}
