using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.RemoteOrderDisplay.V1_3
{
    /// <summary>
    /// The character sets of the current unit; built from the int[] the POS for .NET display
    /// reports.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/", ItemName = "CharacterSet")]
    public class CharacterSetList : List<Int32>
    {
        public CharacterSetList()
        {
        }

        public CharacterSetList(IEnumerable<Int32> characterSets)
            : base(characterSets)
        {
        }
    }

    /// <summary>
    /// The ModeId numbers of the video modes the current unit supports, as VideoMode takes them.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/", ItemName = "VideoMode")]
    public class VideoModesList : List<Int32>
    {
    }

    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/", ItemName = "Statistic")]
    public class StatisticList : List<Statistic>
    {
    }

    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/", ItemName = "PropertyName")]
    public class PropertyNameList : List<string>
    {
    }

    /// <summary>
    /// The requested property values of a DataContainedEvent, by property name.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/", ItemName = "Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
}
