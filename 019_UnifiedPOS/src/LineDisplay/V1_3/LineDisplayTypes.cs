/*
 * Data contracts the LineDisplay operations exchange besides events and enums: fault details,
 * versions, direct-IO values, statistics, character sets, glyph ranges and screen modes. The plain
 * classes carry their values as DataMember properties over private fields. The list types derive
 * from List of T and are marked as collection data contracts, so each item is written as an
 * element named by ItemName in the shared namespace rather than under the generic list's default
 * naming. No setter validates its value, so ranges and counts reach the wire exactly as given.
 */
namespace UnifiedPOS.LineDisplay.V1_3
{
   /// <summary>
   /// Error details of a fault: the UnifiedPOS ErrorCode and the device's ErrorCodeExtended.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class UposException
   {
      /// <summary>
      /// ErrorCode serializes by member name, so any value outside the enum makes the serializer
      /// throw when the fault is sent. That includes the default 0 of a UposException whose
      /// ErrorCode was never set, since ErrorCode's members start at 101.
      /// </summary>
      private ErrorCode errorCode;
      /// <summary>
      /// ErrorCodeExtended is a plain int with no fixed set of values, carried beside ErrorCode.
      /// </summary>
      private int errorCodeExtended;
      [System.Runtime.Serialization.DataMember]
      public ErrorCode ErrorCode
      {
         get => errorCode;
         set => errorCode = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int ErrorCodeExtended
      {
         get => errorCodeExtended;
         set => errorCodeExtended = value;
      }
   }

   /// <summary>
   /// Version split into three ints.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class UposVersion
   {
      /// <summary>
      /// The three parts are independent ints starting at 0, and no comparison is defined here.
      /// Ordering two versions means comparing Major, then Minor, then Build.
      /// </summary>
      private int major;
      private int minor;
      private int build;
      [System.Runtime.Serialization.DataMember]
      public int Major
      {
         get => major;
         set => major = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int Minor
      {
         get => minor;
         set => minor = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int Build
      {
         get => build;
         set => build = value;
      }
   }

   /// <summary>
   /// Pass-through values from a DirectIO exchange; Obj carries the string data.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class DirectIOData
   {
      private int data;
      /// <summary>
      /// Obj is declared object; the serializer writes the runtime type with the value, and a type
      /// that is neither a primitive nor a known type fails to serialize.
      /// </summary>
      private object obj;
      [System.Runtime.Serialization.DataMember]
      public int Data
      {
         get => data;
         set => data = value;
      }
      [System.Runtime.Serialization.DataMember]
      public object Obj
      {
         get => obj;
         set => obj = value;
      }
   }

   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class Statistic
   {
      private string name;
      /// <summary>
      /// Value is a string even for numeric statistics, so counts travel as text and whoever reads
      /// them must parse them.
      /// </summary>
      private string value;
      [System.Runtime.Serialization.DataMember]
      public string Name
      {
         get => name;
         set => name = value;
      }
      [System.Runtime.Serialization.DataMember]
      public string Value
      {
         get => this.value;
         // The field is named value, so inside the setter the bare word means the incoming
         // argument. this.value is what reaches the field; dropping "this." would make the setter
         // assign the argument to itself.
         set => this.value = value;
      }
   }

   /// <summary>
   /// Statistics named in ResetStatistics, RetrieveStatistics and UpdateStatistics.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/", ItemName = "Statistic")]
   public class StatisticList : System.Collections.Generic.List<Statistic>
   {
   }

   /// <summary>
   /// Character set numbers the display supports (CharacterSetList).
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/", ItemName = "CharacterSet")]
   public class CharacterSetList : System.Collections.Generic.List<int>
   {
   }

   /// <summary>
   /// Character codes From..To, both included.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class RangeOfCharacters
   {
      /// <summary>
      /// From and To are not checked against each other, so a pair with From above To is sent as
      /// given. With From 32 and To 127, the inclusive range covers 127 - 32 + 1 = 96 codes.
      /// </summary>
      private int from;
      private int to;
      [System.Runtime.Serialization.DataMember]
      public int From
      {
         get => from;
         set => from = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int To
      {
         get => to;
         set => to = value;
      }
   }

   /// <summary>
   /// Ranges of character codes that DefineGlyph may define (CustomGlyphList).
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/", ItemName = "RangeOfCharacters")]
   public class CustomGlyphList : System.Collections.Generic.List<RangeOfCharacters>
   {
   }

   /// <summary>
   /// One screen mode of the display: text rows and columns, font and graphic resolution.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class DisplayScreenMode
   {
      /// <summary>
      /// Columns and Rows give the text grid; a mode of 20 columns by 2 rows holds 40 character
      /// cells.
      /// </summary>
      private int columns;
      private int rows;
      /// <summary>
      /// FontName stays null when unset and is then written as a nil element.
      /// </summary>
      private string fontName;
      /// <summary>
      /// The graphic resolutions are separate from the text grid and stay 0 when never set.
      /// </summary>
      private int graphicHorizontalResolution;
      private int graphicVerticalResolution;
      [System.Runtime.Serialization.DataMember]
      public int Columns
      {
         get => columns;
         set => columns = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int Rows
      {
         get => rows;
         set => rows = value;
      }
      [System.Runtime.Serialization.DataMember]
      public string FontName
      {
         get => fontName;
         set => fontName = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int GraphicHorizontalResolution
      {
         get => graphicHorizontalResolution;
         set => graphicHorizontalResolution = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int GraphicVerticalResolution
      {
         get => graphicVerticalResolution;
         set => graphicVerticalResolution = value;
      }
   }

   /// <summary>
   /// Screen modes of the display; ScreenMode n selects the nth (ScreenModeList).
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/", ItemName = "DisplayScreenMode")]
   public class DisplayScreenModeList : System.Collections.Generic.List<DisplayScreenMode>
   {
   }
}
