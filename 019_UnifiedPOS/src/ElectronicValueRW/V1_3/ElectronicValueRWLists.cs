namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    // TAG_BEGIN_StatisticList
    /// <summary>
    /// Statistics named in ResetStatistics, RetrieveStatistics and UpdateStatistics.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/", ItemName="Statistic")]
    public class StatisticList : List<Statistic>
    {
    }
    // TAG_END_StatisticList

    // TAG_BEGIN_PropertyNameList
    /// <summary>
    /// Names of the device properties a consumer wants sent with its data events.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/", ItemName="PropertyName")]
    public class PropertyNameList : List<string>
    {
    }
    // TAG_END_PropertyNameList

    // TAG_BEGIN_ParameterList
    /// <summary>
    /// Named property values sent with a DataContainedEvent.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/", ItemName="Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
    // TAG_END_ParameterList

    // TAG_BEGIN_CardServiceList
    /// <summary>
    /// Services held on the card, as EnumerateCardServices found them.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/", ItemName="CardService")]
    public class CardServiceList : List<string>
    {
        public CardServiceList() { }

        public CardServiceList(IEnumerable<string> services) : base(services) { }
    }
    // TAG_END_CardServiceList

    // TAG_BEGIN_ReaderWriterServiceList
    /// <summary>
    /// Services the reader/writer supports.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/", ItemName="ReaderWriterService")]
    public class ReaderWriterServiceList : List<string>
    {
        public ReaderWriterServiceList() { }

        public ReaderWriterServiceList(IEnumerable<string> services) : base(services) { }
    }
    // TAG_END_ReaderWriterServiceList

    // TAG_BEGIN_VoucherIDList
    /// <summary>
    /// Vouchers, each a ticket ID with its count.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/", ItemName="VoucherID")]
    public class VoucherIDList : List<VoucherID>
    {
    }
    // TAG_END_VoucherIDList
}
