// DelfTypesUnit.TDelfInstanceList: Delphi's Free, which its callers call (the class' TObject members).
using Borland.Delphi;

namespace DelfTypesUnit
{
  public partial class TDelfInstanceList
  {
    public void Free() => TObjectHelper.Free(this);
  }
}
