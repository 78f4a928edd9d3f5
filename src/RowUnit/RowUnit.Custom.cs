// RowUnit: the Do... steps of TCustomRow and TCustomRowManager that the tree grid model (015) and the row managers of
// 001, 023, 051 and 069 call or override.
namespace RowUnit
{
  public partial class TCustomRow
  {
    protected internal bool DoHasChildren() => HasChildren();
    protected internal TCustomRow DoGetNextRow() => FRowManager.GetNextRow(this);
    protected internal TCustomRow DoGetPrevRow() => FRowManager.GetPrevRow(this);
    protected internal TCustomRow DoGetNextSibling() => NextSibling();
  }

  public partial class TCustomRowManager
  {
    protected internal TCustomRow DoGetRoot() => Root;
    protected internal bool GetRootExists() => FRoot != null;
    protected internal void DoDeleteRoot() => DeleteRoot();
  }
}
