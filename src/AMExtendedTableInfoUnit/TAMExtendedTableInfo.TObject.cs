// 020: TAMExtendedTableInfo is a TObject (System.Object in Delphi for .NET; the stand-in's TObject is a class), as
// TAMExtendedTableList.ReadTableInfo adds it with a (TObject) cast.
namespace AMExtendedTableInfoUnit
{
  public partial class TAMExtendedTableInfo : Borland.Delphi.TObject { }
}
