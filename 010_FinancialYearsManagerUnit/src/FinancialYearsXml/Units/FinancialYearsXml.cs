/*
 * Gives three entry points to XML documents whose root element is "financial-years". Each one
 * returns that root through the typed binding interface, whether the document already exists, is
 * read from a stream or is created new.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.IO;
using System.Runtime;
using System.Security;
using System.Security.Permissions;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace FinancialYearsXml.Units
{
  public sealed class FinancialYearsXml
  {
    #region Methods
    public static IXMLFinancialYearsType GetFinancialYears(IXMLDocument Doc)
    {
      // The caller supplies the document. The empty string passed last is the namespace argument.
      return (IXMLFinancialYearsType)Doc.GetDocBinding("financial-years", TXMLFinancialYearsType.MetaClass.Instance, "");
    }//GetFinancialYears
    public static IXMLFinancialYearsType LoadFinancialYears([In]TStream Stream)
    {
      IXMLFinancialYearsType result;
      IXMLDocument Doc;
      Doc = new TXMLDocument(null);
      // xetUnknown leaves the encoding unspecified, so it is taken from the stream content.
      Doc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
      result = (IXMLFinancialYearsType)Doc.GetDocBinding("financial-years", TXMLFinancialYearsType.MetaClass.Instance, "");
      return result;
    }//LoadFinancialYears
    public static IXMLFinancialYearsType NewFinancialYears()
    {
      var doc = XmlDoc.NewXMLDocument("1.0");
      var NewFinancialYears = (IXMLFinancialYearsType)doc.GetDocBinding("financial-years", TXMLFinancialYearsType.MetaClass.Instance, "");
      // Every new document starts with Version set to 1 on its root.
      NewFinancialYears.Version = 1;
      return NewFinancialYears;
    }//NewFinancialYears
    #endregion
  }
}
