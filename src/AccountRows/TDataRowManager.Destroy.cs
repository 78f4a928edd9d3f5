// AccountRows and CashFlowRows (069): the row managers' destructors, which the first commit lost: a manager leaves the main
// account list it joined in its constructor (AddObserver, AddIntervals; the list's RemoveIntervals had no caller), so the
// list no longer notifies a manager that was deleted.
namespace AccountRows
{
  partial class TDataRowManager
  {
    public override void Destroy()
    {
      if (!Disposed_ && FAccountList != null) { FAccountList.RemoveObserver(this); FAccountList.RemoveIntervals(FAllIntervals); }
      base.Destroy();
    }
  }
}
namespace CashFlowRows
{
  partial class TCashFlowRowManager
  {
    public override void Destroy()
    {
      if (!Disposed_ && FAccountList != null) { FAccountList.RemoveObserver(this); FAccountList.RemoveIntervals(FAllIntervals); }
      base.Destroy();
    }
  }
}
