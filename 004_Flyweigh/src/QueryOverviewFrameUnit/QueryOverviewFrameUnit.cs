/*
 * Declares callback types for a query overview: one goes to a page and field, and one prints a
 * string list under a document id.
 */
using Borland.Vcl;
using Borland.Delphi;


namespace QueryOverviewFrameUnit
{
  [TUnitName("QueryOverviewFrameUnit")]
  public delegate void TQueryOverviewOnGotoPage(int PageNo, int FieldNo);
  [TUnitName("QueryOverviewFrameUnit")]
  public delegate void TQueryOverviewOnPrint(TStringList StringList, string DocId);
}
