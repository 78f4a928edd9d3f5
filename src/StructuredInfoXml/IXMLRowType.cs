// The row node interface of 060's structured-info XML binding (TXMLRowType implements it; the first commit lacks
// it). A row holds one child element per column, named as the column.
namespace StructuredInfoXml
{
  [System.Runtime.InteropServices.Guid("6D1B2C70-3B5E-4E0B-9C51-2F0C8E7A4D11")]
  public interface IXMLRowType : Borland.Vcl.IXMLNode { }
}
