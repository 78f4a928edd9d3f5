// MvErrorOnPostUnit (001): TObject.Free on the error totals, which the Norwegian total audit plan printout calls.
namespace MvErrorOnPostUnit { partial class TTotalErrorOnPosts { public void Free() => Borland.Delphi.TObjectHelper.Free(this); } }
