/*
 * Static helpers that write typed values as child elements of an XML node and read them back. Each
 * Add method turns its value into text and passes it to AddTextElement. Each Get method fetches
 * text through GetTextElement and parses it, so a missing or non-text element is handled by that
 * method's fallback. Dates and date-times are written and read by briefly swapping the global
 * ShortDateFormat and DateSeparator, so the write and read paths must keep the same format for a
 * value to round-trip. Currency uses the shared FFormatSettings instead of those globals.
 */
namespace BasicXmlUnit
{
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

                      
  [TUnitName("BasicXmlUnit")]
  public class TXml
  {
    /// <summary>
    /// Shared by AddCurrencyElement and GetCurrencyElement, so CurrToStr and StrToCurrDef use the
    /// same settings; the static constructor initialises it before either can run.
    /// </summary>
    internal static TFormatSettings FFormatSettings;
    
    /// <summary>
    /// Appends a new child named ElementName, passing -1 as the position to AddChild, and sets its
    /// text; every other Add method writes through here.
    /// </summary>
    public static void AddTextElement(IXMLNode ParentElement, string ElementName, string Text)
    {
      IXMLNode ChildElement = ParentElement.AddChild(ElementName, -1);
      ChildElement.SetText(Text);
    }
    
    
    public static void AddIntElement(IXMLNode ParentElement, string ElementName, int Number)
    {
      AddTextElement(ParentElement, ElementName, SysUtils.IntToStr(Number));
    }
    
    
    /// <summary>
    /// Booleans are stored as the single letters "t" and "f"; GetBoolElement reads them back
    /// ignoring case.
    /// </summary>
    public static void AddBoolElement(IXMLNode ParentElement, string ElementName, bool Value)
    {
      AddTextElement(ParentElement, ElementName, StrUtils.IfThen(Value, "t", "f"));
    }
    
    
    /// <summary>
    /// A zero TDateTime is written as empty text rather than as a formatted date.
    /// </summary>
    public static void AddDateElement(IXMLNode ParentElement, string ElementName, TDateTime D)
    {
      string S;
      if (D != (TDateTime) 0) {
        string oldShortDateFormat = SysUtils.ShortDateFormat;
        string oldDateSeparator = SysUtils.DateSeparator;
        // The try/finally restores both globals even if DateToStr raises. With format yyyy/m/d and
        // separator '-', the text is year-month-day joined by hyphens, with month and day not
        // zero-padded.
        try {
          SysUtils.ShortDateFormat = "yyyy/m/d";
          SysUtils.DateSeparator = "-";
          S = SysUtils.DateToStr(D);
        } 
        finally {
          SysUtils.ShortDateFormat = oldShortDateFormat;
          SysUtils.DateSeparator = oldDateSeparator;
        }
      }
      else S = "";
      AddTextElement(ParentElement, ElementName, S);
    }
    
    
    /// <summary>
    /// Same swap as AddDateElement; the time part follows the global time settings, which are not
    /// changed here.
    /// </summary>
    public static void AddDateTimeElement(IXMLNode ParentElement, string ElementName, TDateTime D)
    {
      string S;
      if (D != (TDateTime) 0) {
        string oldShortDateFormat = SysUtils.ShortDateFormat;
        string oldDateSeparator = SysUtils.DateSeparator;
        try {
          SysUtils.ShortDateFormat = "yyyy/m/d";
          SysUtils.DateSeparator = "-";
          S = SysUtils.DateTimeToStr(D);
        } 
        finally {
          SysUtils.ShortDateFormat = oldShortDateFormat;
          SysUtils.DateSeparator = oldDateSeparator;
        }
      }
      else S = "";
      AddTextElement(ParentElement, ElementName, S);
    }
    
    
    public static void AddCurrencyElement(IXMLNode ParentElement, string ElementName, Currency Value)
    {
      AddTextElement(ParentElement, ElementName, SysUtils.CurrToStr(Value, FFormatSettings));
    }
    
    
    /// <summary>
    /// Returns the text of the child found by FindNode, or "" when the parent is null, no such
    /// child exists, or the child is not a text element.
    /// </summary>
    public static string GetTextElement(IXMLNode ParentElement, string ElementName)
    {
      IXMLNode ChildElement;
      string retVal = "";
      if (ParentElement != null)
      {
        ChildElement = ParentElement.GetChildNodes().FindNode(ElementName);
        if ((ChildElement != null) && ChildElement.GetIsTextElement()) retVal = ChildElement.GetText();
      };
      return retVal;
    }
    
    
    /// <summary>
    /// Text that StrToIntDef cannot parse yields 0 instead of raising.
    /// </summary>
    public static int GetIntElement(IXMLNode ParentElement, string ElementName)
    {
      string S = GetTextElement(ParentElement, ElementName);
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, "") == 0) return 0;
      return SysUtils.StrToIntDef(S, 0);
    }
    
    
    /// <summary>
    /// Only text equal to "T", ignoring case, reads as true; a missing element, "f" or any other
    /// text reads as false.
    /// </summary>
    public static bool GetBoolElement(IXMLNode ParentElement, string ElementName)
    {
      string S = GetTextElement(ParentElement, ElementName);
      if (SysUtils.SameText(S, "T")) return true; else return false;
    }
    
    
    /// <summary>
    /// Parses with the same yyyy/m/d format and '-' separator that AddDateElement writes with. The
    /// return inside try still runs finally, so the globals are restored before the caller sees the
    /// value or an exception from StrToDate.
    /// </summary>
    public static TDateTime GetDateElement(IXMLNode ParentElement, string ElementName)
    {
      string S = GetTextElement(ParentElement, ElementName);
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, "") != 0) {
        string oldShortDateFormat = SysUtils.ShortDateFormat;
        string oldDateSeparator = SysUtils.DateSeparator;
        try {
          SysUtils.ShortDateFormat = "yyyy/m/d";
          SysUtils.DateSeparator = "-";
          return SysUtils.StrToDate(S);
        } 
        finally {
          SysUtils.ShortDateFormat = oldShortDateFormat;
          SysUtils.DateSeparator = oldDateSeparator;
        }
      }
      else return (TDateTime) 0;
    }
    
    
    /// <summary>
    /// Mirrors AddDateTimeElement. Text that StrToDateTime cannot parse raises, unlike the integer
    /// and currency readers, which fall back to 0.
    /// </summary>
    public static TDateTime GetDateTimeElement(IXMLNode ParentElement, string ElementName)
    {
      string S = GetTextElement(ParentElement, ElementName);
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, "") != 0) {
        string oldShortDateFormat = SysUtils.ShortDateFormat;
        string oldDateSeparator = SysUtils.DateSeparator;
        try {
          SysUtils.ShortDateFormat = "yyyy/m/d";
          SysUtils.DateSeparator = "-";
          return SysUtils.StrToDateTime(S);
        } 
        finally {
          SysUtils.ShortDateFormat = oldShortDateFormat;
          SysUtils.DateSeparator = oldDateSeparator;
        }
      }
      else return (TDateTime) 0;
    }
    
    
    /// <summary>
    /// Uses FFormatSettings like AddCurrencyElement, and falls back to 0 when StrToCurrDef cannot
    /// parse the text.
    /// </summary>
    public static Currency GetCurrencyElement(IXMLNode ParentNode, [In] string ElementName)
    {
      string S = GetTextElement(ParentNode, ElementName);
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, "") != 0) return SysUtils.StrToCurrDef(S, (Currency)0L, FFormatSettings); else return 
        (Currency)0L;
    }
    
    
    /// <summary>
    /// Looks at every child's local name with SameText instead of using FindNode. The scan does not
    /// stop at a match, so when several children match, the last matching text element supplies the
    /// result.
    /// </summary>
    public static string GetTextElement_NotCaseSensitive(IXMLNode ParentElement, string ElementName)
    {
      int i;
      int Fin;
      string retVal = "";
      if (ParentElement != null)
      {
        int start = 0;
        Fin = ParentElement.GetChildNodes().GetCount() - 1;
        i = start;
        if (Fin >= i)
        {
          // Fin is raised to Count so the do-while visits indices 0 through Count-1. The whole
          // loop is skipped when there are no children, and the result stays "".
          Fin++;
          do 
          {
            if (SysUtils.SameText(ParentElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i)).GetLocalName(), ElementName))
            {
              IXMLNode ChildElement = ParentElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i));
              if (ChildElement.GetIsTextElement())
              {
                retVal = ChildElement.GetText();
              }
            };
            i++;
          }
          while (i != Fin);
        }
      };
      return retVal;
    }
    
    /// <summary>
    /// Runs the unit's class constructor first, then initialises FFormatSettings, so the currency
    /// helpers find initialised settings on first use.
    /// </summary>
    static TXml() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BasicXmlUnit.Units.BasicXmlUnit).TypeHandle); FFormatSettings.__Initialize__();}
    
    /// <summary>
    /// Disposes of the instance.
    /// </summary>
    public void Free() {TObjectHelper.Free(this);}

    /// <summary>
    /// Returns a reference to the runtime class.
    /// </summary>
    [return: TAliasType(typeof(TClass))]
    public TClass ClassType() {return TObjectHelper.ClassType(this);}

    /// <summary>
    /// Returns the name of the class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static string ClassName(el Self) {return TObjectHelper.ClassName((TClass)(object)Self);}

    /// <summary>
    /// Returns true if the passed name maps to the class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static bool ClassNameIs(el Self, [In] string Name) {return TObjectHelper.ClassNameIs((TClass)(object)Self, Name);}

    /// <summary>
    /// Returns a reference to the parent runtime class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
[return: TAliasType(typeof(TClass))]
public static TClass ClassParent(el Self) {return TObjectHelper.ClassParent((TClass)(object)Self);}

    /// <summary>
    /// Low-level method that returns a pointer to the requested class info.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static Type ClassInfo(el Self) {return TObjectHelper.ClassInfo((TClass)(object)Self);}

    /// <summary>
    /// Returns true if a certain runtime class is identical to or a parent of another class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static bool InheritsFrom(el Self, TClass AClass) {return TObjectHelper.InheritsFrom((TClass)(object)Self, AClass);}

    /// <summary>
    /// Returns info about a member given a member name.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static MemberInfo MethodAddress(el Self, [In] string AName) {return TObjectHelper.MethodAddress((TClass)(object)Self, AName);}

    /// <summary>
    /// Returns the method name assigned to the given pointer.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static string MethodName(el Self, MemberInfo ACode) {return TObjectHelper.MethodName((TClass)(object)Self, ACode);}

    /// <summary>
    /// Returns the address of a field.
    /// </summary>
public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName);}

    /// <summary>
    /// Runtime dispatch mechanism.
    /// </summary>
public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}

    /// <summary>
    /// Represents a forward declared alias handle to the Delphi class BasicXmlUnit.TXml.
    /// </summary>
    [TUnitName("BasicXmlUnit")]
    public class el {}
    
    public TXml() : base() {}
    
  }
}
