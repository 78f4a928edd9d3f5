// RowUnit: TCustomRow and TCustomRowManager, the row tree as the tree grid model (015) and the row managers of
// 001, 023, 051 and 069 name it: the Do... steps that descendants call or override, on TRow / TRowManager.
namespace RowUnit
{
  public partial class TCustomRow : TRow
  {
    public TCustomRow(TCustomRowManager aRowManager) : base(aRowManager) { }
    protected internal bool DoHasChildren() => HasChildren();
    protected internal TRow DoGetNextRow() => FRowManager.GetNextRow(this);
    protected internal TRow DoGetPrevRow() => FRowManager.GetPrevRow(this);
    protected internal TRow DoGetNextSibling() => NextSibling();
  }

  public class TCustomRowManager : TRowManager
  {
    protected internal TRow DoGetRoot() => Root;
    protected internal bool GetRootExists() => FRoot != null;
    protected internal void DoDeleteRoot() => DeleteRoot();
    protected internal override TRow CreateRoot() => DoCreateRoot();
    protected internal virtual TCustomRow DoCreateRoot() => new TCustomRow(this);
    /// <summary>A row about to be deleted comes as rcDeleting (it is still in the tree).</summary>
    protected internal sealed override void RowChanged(TRowCommand Command, TRow aRow) => RowChanged(Command == TRowCommand.rcDelete ? TRowCommand.rcDeleting : Command, (TCustomRow)aRow);
    protected internal virtual void RowChanged(TRowCommand Command, TCustomRow aRow) { }
  }
}
