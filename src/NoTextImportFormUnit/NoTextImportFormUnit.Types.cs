// NoTextImportFormUnit: the text import's list-view column (the column kind it is assigned) and its exception.
namespace NoTextImportFormUnit
{
  /// <summary>A column of the import list view, created into the view's columns, with the kind of data it holds.</summary>
  public partial class TImportColumn : Borland.Vcl.TListColumn
  {
    public TImportColumnKind Kind;
    public TImportColumn(Borland.Vcl.TListColumns Columns) { Columns.Add(this); }
  }

  /// <summary>An error in the file or in the columns chosen, which the import reports to the user.</summary>
  public class ETextImportException : System.Exception
  {
    public ETextImportException(string Msg) : base(Msg) { }
    public static class ul { public static readonly Borland.Delphi.__na21253d601aa31a4612b438b cbj = new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(ETextImportException)); }
    public static ETextImportException CreateFmt(object Self, string Msg, object[] Args) => new ETextImportException(Borland.Vcl.Units.SysUtils.Format(Msg, Args));
  }
}
