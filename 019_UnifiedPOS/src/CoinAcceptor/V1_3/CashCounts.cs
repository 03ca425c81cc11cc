/*
 * Wraps a CashCountList and a Discrepancy flag into the single reply ReadCashCounts returns.
 * Nothing initialises counts, so Counts stays null unless it is set or deserialized.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class CashCounts
   {
      private CashCountList counts;
      private bool discrepancy;
      [System.Runtime.Serialization.DataMember]
      public CashCountList Counts
      {
         get => counts;
         set => counts = value;
      }
      [System.Runtime.Serialization.DataMember]
      public bool Discrepancy
      {
         get => discrepancy;
         set => discrepancy = value;
      }
   }
}
