// 051's field format (NjXMLFieldFormatManagerUnit.TFieldFormat), named by the format manager, the report compiler bridge
// and 022's format frame, declared by no file: one named format of a field (number, boolean, date, time, enum), kept as
// an element "<kind>-format" with its settings as attributes.
using System;
using System.Globalization;
using Borland.Vcl;

namespace NjXMLFieldFormatManagerUnit
{
  public class TFieldFormat
  {
    static readonly string[] Tags = { "def-format", "number-format", "boolean-format", "date-format", "time-format", "enum-format" };
    public string FName = "";
    public TXMLFormatKind Kind;
    public int EnumLevelCount, MinDec, MaxDec;
    public bool ShowZero, ChangeSign, UseDivisor, ToText, ShowMaxDecIfAnyDecimals;
    public string DecSeparator = "", ThousandsSeparator = "", TrueText = "", FalseText = "", FormatText = "";
    public string Name { get => FName; set => FName = value; }
    public TFieldFormat() { }
    /// <summary>Reads a format element of the given kind.</summary>
    public TFieldFormat(IXMLNode Node, TXMLFormatKind aKind)
    {
      Kind = aKind;
      string A(string n) => Convert.ToString(Node.GetAttribute(n) ?? "");
      bool B(string n) => A(n) == "true";
      int I(string n) => int.TryParse(A(n), out var v) ? v : 0;
      FName = A("name"); EnumLevelCount = I("enum-levels"); MinDec = I("min-dec"); MaxDec = I("max-dec");
      ShowZero = B("show-zero"); ChangeSign = B("change-sign"); UseDivisor = B("use-divisor"); ToText = B("to-text"); ShowMaxDecIfAnyDecimals = B("max-dec-if-any");
      DecSeparator = A("dec-separator"); ThousandsSeparator = A("thousands-separator"); TrueText = A("true-text"); FalseText = A("false-text"); FormatText = A("format");
    }
    /// <summary>Reads a format from its XML text (as ToString gives it); empty text gives the default format.</summary>
    public TFieldFormat(string aXml)
    {
      if (string.IsNullOrEmpty(aXml)) return;
      IXMLNode n = Borland.Vcl.Units.XmlDoc.LoadXMLData(aXml).GetDocumentElement();
      var f = new TFieldFormat(n, (TXMLFormatKind)Math.Max(0, Array.IndexOf(Tags, n.GetNodeName())));
      Assign(f);
    }
    void Assign(TFieldFormat f)
    {
      FName = f.FName; Kind = f.Kind; EnumLevelCount = f.EnumLevelCount; MinDec = f.MinDec; MaxDec = f.MaxDec; ShowZero = f.ShowZero; ChangeSign = f.ChangeSign;
      UseDivisor = f.UseDivisor; ToText = f.ToText; ShowMaxDecIfAnyDecimals = f.ShowMaxDecIfAnyDecimals; DecSeparator = f.DecSeparator;
      ThousandsSeparator = f.ThousandsSeparator; TrueText = f.TrueText; FalseText = f.FalseText; FormatText = f.FormatText;
    }
    public TFieldFormat CreateCopy() { var c = new TFieldFormat(); c.Assign(this); return c; }
    /// <summary>Same settings (the name is not compared).</summary>
    public bool Equal(TFieldFormat f) => f != null && Attrs(false) == f.Attrs(false);
    string Attrs(bool withName)
    {
      string Q(string n, object v) => " " + n + "=\"" + System.Security.SecurityElement.Escape(Convert.ToString(v, CultureInfo.InvariantCulture)) + "\"";
      string L(bool b) => b ? "true" : "false";
      return (withName ? Q("name", FName) : "") + Q("enum-levels", EnumLevelCount) + Q("min-dec", MinDec) + Q("max-dec", MaxDec) + Q("show-zero", L(ShowZero))
        + Q("change-sign", L(ChangeSign)) + Q("use-divisor", L(UseDivisor)) + Q("to-text", L(ToText)) + Q("max-dec-if-any", L(ShowMaxDecIfAnyDecimals))
        + Q("dec-separator", DecSeparator) + Q("thousands-separator", ThousandsSeparator) + Q("true-text", TrueText) + Q("false-text", FalseText) + Q("format", FormatText);
    }
    public override string ToString() => "<" + Tags[(int)Kind] + Attrs(true) + "/>";
    /// <summary>Writes this format as a child element of the formats node.</summary>
    public void WriteXML(IXMLNode FormatNode)
    {
      IXMLNode n = FormatNode.AddChild(Tags[(int)Kind]);
      foreach (var a in System.Xml.Linq.XElement.Parse(ToString()).Attributes()) n.SetAttribute(a.Name.LocalName, a.Value);
    }
    /// <summary>The default formats as 014's report compiler reads them (its default-field-formats): this one for numbers
    /// (the separators as characters, on/off switches) and booleans, no string settings, and the date and time formats.</summary>
    public string BuildDefaultFormatXmlStr(string aDateFormat, string aTimeFormat)
    {
      string Q(string n, object v) => " " + n + "=\"" + System.Security.SecurityElement.Escape(Convert.ToString(v, CultureInfo.InvariantCulture)) + "\"";
      string O(bool b) => b ? "on" : "off";
      return "<default-field-formats><number-format" + Q("show-thousands", ThousandsSeparator) + Q("show-zero", O(ShowZero)) + Q("dec-separator", DecSeparator)
        + Q("max-dec", MaxDec) + Q("min-dec", MinDec) + Q("change-sign", O(ChangeSign)) + Q("use-div", O(UseDivisor)) + Q("max-dec-if-any", O(ShowMaxDecIfAnyDecimals))
        + Q("to-text", O(ToText)) + "/><string-format/><boolean-format" + Q("true-text", TrueText) + Q("false-text", FalseText) + "/><date-format" + Q("format", aDateFormat)
        + "/><time-format" + Q("format", aTimeFormat) + "/></default-field-formats>";
    }
    public void Free() { }
  }
}
