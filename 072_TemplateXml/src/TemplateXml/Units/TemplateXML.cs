/*
 * Converts template metadata dates and times to and from text, and binds XML documents to the
 * group-template root type. Each date or time helper maps a zero value to an empty string and
 * back, and each writer's format matches the one its reader parses. The three entry points for an
 * existing document, a stream or file, and a new document all pass the same root name, binding
 * class and namespace to GetDocBinding.
 */
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace TemplateXml.Units
{
public sealed class TemplateXml
{
  #region Constants

  public const string TargetNamespace = "";

  #endregion Constants



  internal static readonly string []TemplateStateArr = new string []{"system","user"};

  /// <summary>
  /// Writes year, month and day joined by dashes, with no leading zeros on month and day.
  /// </summary>
  internal static string MDDateToString(TDateTime aDate)
  {
    TFormatSettings settings = default(TFormatSettings);

    settings.__Initialize__();

    if(aDate != 0)
    {
      return string.Format("{0:yyyy-M-d}", aDate);
    }
    else
    {
      return "";
    }
  }

  /// <summary>
  /// The slash in the short date format stands for the date separator, set here to a dash, so text
  /// from MDDateToString parses back; malformed text makes StrToDate raise.
  /// </summary>
  internal static TDateTime MDStringToDate(string DateStr)
  {
    TDateTime result;
    TFormatSettings FormatSettings = default(TFormatSettings);

    FormatSettings.__Initialize__();

    if(!string.IsNullOrEmpty(DateStr))
    {
      FormatSettings.ShortDateFormat = "yyyy/m/d";
      FormatSettings.DateSeparator = "-";

      result = SysUtils.StrToDate(DateStr, FormatSettings);
    }
    else
    {
      result = 0;
    }

    return result;
  }

  /// <summary>
  /// Keeps only hours and minutes, so seconds are lost on a round trip; a time of exactly 0 also
  /// gives an empty string.
  /// </summary>
  internal static string MDTimeToString(TDateTime aDate)
  {

    string result = default(string);

    if(aDate != 0)
    {
      SysUtils.DateTimeToString(ref result, "hh:mm", aDate);
    }
    else
    {
      result = "";
    }

    return result;
  }

  internal static TDateTime MDStringToTime(string TimeStr)
  {
    TDateTime result;
    TFormatSettings FormatSettings = default(TFormatSettings);

    FormatSettings.__Initialize__();

    if(!string.IsNullOrEmpty(TimeStr))
    {
      // A colon separator matches the hh:mm output of MDTimeToString.
      FormatSettings.TimeSeparator = ":";

      result = SysUtils.StrToTime(TimeStr, FormatSettings);
    }
    else
    {
      result = 0;
    }

    return result;
  }

    #region TXMLGrouptemplateType

    public static IXMLGroupTemplateType GetGroupTemplate(IXMLDocument Doc)
    {
      return (IXMLGroupTemplateType)Doc.GetDocBinding("group-template", TXMLGrouptemplateType.Meta.Instance, TemplateXml.TargetNamespace);
    }

    public static IXMLGroupTemplateType LoadGroupTemplate([In]TStream Stream)
    {
      IXMLGroupTemplateType result;
      IXMLDocument Doc = new TXMLDocument(null);
      // An unknown encoding lets the parser detect it from the stream content.
      Doc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
      result = (IXMLGroupTemplateType)Doc.GetDocBinding("group-template", TXMLGrouptemplateType.Meta.Instance, TemplateXml.TargetNamespace);
      return result;
    }

    public static IXMLGroupTemplateType LoadGroupTemplate([In]string Filename)
    {
      return (IXMLGroupTemplateType)(XmlDoc.LoadXMLDocument(Filename)).GetDocBinding("group-template", TXMLGrouptemplateType.Meta.Instance, TemplateXml.TargetNamespace);
    }

    /// <summary>
    /// Starts an empty version 1.0 document; GetDocBinding then creates the group-template root
    /// element.
    /// </summary>
    public static IXMLGroupTemplateType NewGroupTemplate()
    {
      return (IXMLGroupTemplateType)(XmlDoc.NewXMLDocument("1.0")).GetDocBinding("group-template", TXMLGrouptemplateType.Meta.Instance, TemplateXml.TargetNamespace);
    }

    #endregion
}

}
