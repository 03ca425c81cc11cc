using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    /// <summary>
    /// The explicit conversions take the arrays the POS for .NET printer reports, so the provider
    /// can cast a device list straight to the contract list.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName = "CharacterSet")]
    public class CharacterSetList : List<Int32>
    {
        public static explicit operator CharacterSetList(int[] characterSets)
        {
            CharacterSetList list = new CharacterSetList();
            list.AddRange(characterSets);
            return list;
        }
    }

    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName = "FontTypeface")]
    public class FontTypefaceList : List<string>
    {
        public static explicit operator FontTypefaceList(string[] fontTypefaces)
        {
            FontTypefaceList list = new FontTypefaceList();
            list.AddRange(fontTypefaces);
            return list;
        }
    }

    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName = "LineChars")]
    public class LineCharsList : List<Int32>
    {
        public LineCharsList()
        {
        }

        public LineCharsList(IEnumerable<Int32> lineChars)
            : base(lineChars)
        {
        }

        public static explicit operator LineCharsList(int[] lineChars)
        {
            return new LineCharsList(lineChars);
        }
    }

    /// <summary>
    /// The device reports rotations as UnifiedPOS numbers, which are the values of Rotation.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName = "Rotation")]
    public class RotationList : List<Rotation>
    {
        public static explicit operator RotationList(int[] rotations)
        {
            RotationList list = new RotationList();
            list.AddRange(rotations.Select(r => (Rotation)r));
            return list;
        }
    }

    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName = "Statistic")]
    public class StatisticList : List<Statistic>
    {
    }

    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName = "Position")]
    public class PositionList : List<Position>
    {
    }

    /// <summary>
    /// One ruled line segment of DrawRuledLine: where it starts and where it ends.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class Position
    {
        [DataMember()]
        public Int32 StartPosition { get; set; }

        [DataMember()]
        public Int32 EndPosition { get; set; }
    }
}
