/*
 * Pairs the BillList and CoinList that GetDepositCashList returns. Both fields start null, and the
 * setters store the given reference without checking it.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class CashUnits
   {
      private BillList bills;
      private CoinList coins;
      [System.Runtime.Serialization.DataMember]
      public BillList Bills
      {
         get => bills;
         set => bills = value;
      }
      [System.Runtime.Serialization.DataMember]
      public CoinList Coins
      {
         get => coins;
         set => coins = value;
      }
   }
}
