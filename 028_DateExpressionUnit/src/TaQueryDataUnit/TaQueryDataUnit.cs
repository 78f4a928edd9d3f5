/*
 * Holds one query record's id, financial-year dates, note, executed flag and status, and moves it
 * to and from storage. Write adds one XML child element per field under a given parent. Read pulls
 * the same elements back through ChildTextValue and ChildDateValue, so the element names and the
 * date and status text forms must match on both sides. ReadOldFormat instead reads a binary stream
 * of length-prefixed strings and a single byte in a fixed order. Status and the executed flag are
 * stored as text codes that the private helpers map back and forth.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using System.ComponentModel;
namespace TaQueryDataUnit
{
   namespace Units
   {
      [TUnitName("TaQueryDataUnit")]
      sealed partial class TaQueryDataUnit
      {
         static TaQueryDataUnit()
         {
         }
      }
   }
   [TUnitName("TaQueryDataUnit")]
   public partial class TTaQueryData
   {
      [Browsable(false)]
      public string Id
      {
         get
         {
            return FId;
         }
         set
         {
            FId = value;
         }
      }
      [Browsable(false)]
      public TDateTime FinancialStartDate
      {
         get
         {
            return FFinancialStartDate;
         }
         set
         {
            FFinancialStartDate = value;
         }
      }
      [Browsable(false)]
      public TDateTime FinancialEndDate
      {
         get
         {
            return FFinancialEndDate;
         }
         set
         {
            FFinancialEndDate = value;
         }
      }
      [Browsable(false)]
      public string Note
      {
         get
         {
            return FNote;
         }
         set
         {
            FNote = value;
         }
      }
      [Browsable(false)]
      public bool Executed
      {
         get
         {
            return FExecuted;
         }
         set
         {
            FExecuted = value;
         }
      }
      [Browsable(false)]
      public TQueryDataStatus Status
      {
         get
         {
            return FStatus;
         }
         set
         {
            FStatus = value;
         }
      }
      internal string FId;
      /// <summary>
      /// Set only by the constructor and ReadOldFormat. Neither Write nor Read touches it, so it
      /// does not survive an XML round trip.
      /// </summary>
      internal string FFinancialYearUniqueId;
      /// <summary>
      /// Set to -1 by the constructor and not changed anywhere in this class.
      /// </summary>
      internal int FFinancialYearUniqueId2;
      internal TDateTime FFinancialStartDate;
      internal TDateTime FFinancialEndDate;
      internal string FNote;
      internal bool FExecuted;
      internal TQueryDataStatus FStatus;


      /// <summary>
      /// Each field becomes a child element of ParentNode. Read finds them by name, so their order
      /// here does not affect Read. Executed is written as "t" or "f".
      /// </summary>
      internal void Write( IXMLNode ParentNode)
      {
         AppendTextNode( ClassType() as TTaQueryData.p, ParentNode, "id", FId);
         AppendDateNode( ClassType() as TTaQueryData.p, ParentNode, "financial-year-start", FFinancialStartDate);
         AppendDateNode( ClassType() as TTaQueryData.p, ParentNode, "financial-year-end", FFinancialEndDate);
         AppendTextNode( ClassType() as TTaQueryData.p, ParentNode, "note", FNote);
         AppendTextNode( ClassType() as TTaQueryData.p, ParentNode, "executed", StrUtils.IfThen( FExecuted, "t", "f"));
         AppendTextNode( ClassType() as TTaQueryData.p, ParentNode, "status", StatusToStr( FStatus));
      }

      /// <summary>
      /// Both dates start at TDateTime(0), the same value ChildDateValue returns for a missing
      /// element, so a fresh object and one read from an empty element hold equal dates.
      /// </summary>
      public TTaQueryData()
      {
         FFinancialYearUniqueId = "";
         FFinancialYearUniqueId2 = -1;
         FFinancialStartDate = new TDateTime(0);
         FFinancialEndDate = new TDateTime(0);
      }
      /// <summary>
      /// Fields must be read in exactly this stream order: id, year id, note, one executed byte,
      /// then status as decimal text. This format carries no dates, so the two date fields keep
      /// whatever they held before. Status passes through StrToInt and a byte cast, so non-numeric
      /// status text raises.
      /// </summary>
      public void ReadOldFormat( TStream AStream, string AFileVersion)
      {
         FId = ReadStreamString( AStream);
         FFinancialYearUniqueId = ReadStreamString( AStream);
         FNote = ReadStreamString( AStream);
         AStream.ReadBuffer( ref FExecuted,  1);
         FStatus = (TQueryDataStatus)(byte)SysUtils.StrToInt( ReadStreamString( AStream));
      }
      /// <summary>
      /// Every helper falls back instead of failing. A missing element gives an empty id or note,
      /// zero dates, Executed false and status qdsNone. Only a date that is present but cannot be
      /// parsed raises.
      /// </summary>
      public void Read( IXMLNode DataElement, [In] string AFileVersion)
      {
         FId = ChildTextValue( TTaQueryData.p.gd, DataElement, "id");
         FFinancialStartDate = ChildDateValue( TTaQueryData.p.gd, DataElement, "financial-year-start");
         FFinancialEndDate = ChildDateValue( TTaQueryData.p.gd, DataElement, "financial-year-end");
         FNote = ChildTextValue( TTaQueryData.p.gd, DataElement, "note");
         // Only the exact text "t" gives true. "T", "true" or a missing element all give false.
         FExecuted = (System.String.CompareOrdinal( ChildTextValue( TTaQueryData.p.gd, DataElement, "executed"), "t") == 0);
         FStatus = StatusFromStr( ChildTextValue( TTaQueryData.p.gd, DataElement, "status"));
      }

      /// <summary>
      /// Uses the same separator and format settings as AppendDateNode, so a date written by Write
      /// parses back to the same day.
      /// </summary>
      public static TDateTime ChildDateValue(TTaQueryData.p Self,  IXMLNode ParentNode, [In] string ElementName)
      {
         TDateTime result = default(TDateTime);
         string text = null;
         TFormatSettings formatSettings = default(TFormatSettings);
         formatSettings.__Initialize__();
         text = ChildTextValue( Self, ParentNode, ElementName);
         // Empty text, which is also what a missing element or a null node value produces, gives
         // TDateTime(0). StrToDate is never called on an empty string.
         if (System.String.CompareOrdinal( text, "") != 0)
         {
            formatSettings.DateSeparator = "-";
            formatSettings.ShortDateFormat = "yyyy/m/d";
            result = SysUtils.StrToDate(text, formatSettings);
         }
         else
         {
            result = new TDateTime(0);
         }
         return result;
      }

      public static string ChildTextValue(TTaQueryData.p Self,  IXMLNode ParentNode, [In] string ElementName)
      {
         string result = "";
         if (ParentNode != null)
         {
            // The lookup is by name among ParentNode's child nodes only.
            IXMLNode node = ParentNode.GetChildNodes().FindNode(ElementName);
            // A null node value is treated like a missing node, so the string cast below never
            // sees a null.
            if ((node != null) && (!Variants.VarIsNull(node.GetNodeValue())))
            {
               result = (string)node.GetNodeValue();
            }
         }
         return result;
      }

      public static void AppendTextNode(TTaQueryData.p Self,  IXMLNode Parent, string TagName, string Value)
      {
         // An index of -1 appends the new element after any existing children.
         IXMLNode node = Parent.AddChild(TagName, -1);
         node.SetText(Value);
      }

      public static void AppendDateNode(TTaQueryData.p Self,  IXMLNode Parent, string TagName, TDateTime Value)
      {
         TFormatSettings formatSettings = default(TFormatSettings);
         formatSettings.__Initialize__();
         formatSettings.DateSeparator = "-";
         formatSettings.ShortDateFormat = "yyyy/m/d";
         AppendTextNode( Self, Parent, TagName, SysUtils.DateToStr(Value, formatSettings));
      }

      public void Free()
      {
         TObjectHelper.Free(this);
      }
      public TClass ClassType()
      {
         return TObjectHelper.ClassType(this);
      }
      public static string ClassName(TTaQueryData.p Self)
      {
         return TObjectHelper.ClassName(Self);
      }
      public static bool ClassNameIs(TTaQueryData.p Self, [In] string Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }
      public static TClass ClassParent(TTaQueryData.p Self)
      {
         return TObjectHelper.ClassParent(Self);
      }
      public static System.Type ClassInfo(TTaQueryData.p Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }
      public static bool InheritsFrom(TTaQueryData.p Self, TClass AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }
      public static System.Reflection.MemberInfo MethodAddress(TTaQueryData.p Self, [In] string AName)
      {
         return TObjectHelper.MethodAddress(Self, AName);
      }
      public static string MethodName(TTaQueryData.p Self, System.Reflection.MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }
      public object FieldAddress([In] string AName)
      {
         return TObjectHelper.FieldAddress(this, AName);
      }
      public void Dispatch(ref object Message)
      {
         TObjectHelper.Dispatch(this, ref Message);
      }
      /// <summary>
      /// Any text other than the two known codes maps to qdsNone, including "none", an empty string
      /// and a missing element. This makes it the inverse of StatusToStr.
      /// </summary>
      private static TQueryDataStatus StatusFromStr([In] string S)
      {
         TQueryDataStatus result = default(TQueryDataStatus);
         if ((System.String.CompareOrdinal( S, "demands-action") == 0))
         {
            result = TQueryDataStatus.qdsDemandsAction;
         }
         else if ((System.String.CompareOrdinal( S, "approved") == 0))
         {
            result = TQueryDataStatus.qdsApproved;
         }
         else
         {
            result = TQueryDataStatus.qdsNone;
         }
         return result;
      }
      /// <summary>
      /// Reads a 4-byte length, then that many bytes, and decodes them as Windows code page 1252 at
      /// one byte per character. For example, a length of 3 consumes 7 stream bytes in all and
      /// yields a 3-character string. A zero or negative length reads no further bytes and returns
      /// an empty string. The buffer size is clamped to zero so a negative length cannot reach the
      /// array allocation.
      /// </summary>
      private static string ReadStreamString(TStream Stream)
      {
         string result = null;
         int length = default(int);
         Stream.ReadBuffer( ref length, 4);
         int size = length;
         if (size < 0)
            size = 0;
         byte[] buffer = new byte[size];
         if (length > 0)
            Stream.ReadBuffer(buffer, length);
         AnsiString text = default(AnsiString);
         text.Data = buffer;
         result = System.Text.Encoding.GetEncoding(1252).GetString(Borland.Delphi.Units.System.BytesOf(text));
         return result;
      }
      /// <summary>
      /// The "none" default also covers any enum value outside the three listed cases.
      /// </summary>
      private static string StatusToStr( TQueryDataStatus Status)
      {
         string result = "none";
         switch (Status)
         {
            case TQueryDataStatus.qdsNone :
               result = "none";
               break;
            case TQueryDataStatus.qdsDemandsAction :
               result = "demands-action";
               break;
            case TQueryDataStatus.qdsApproved :
               result = "approved";
               break;
         }
         return result;
      }
   }
}
