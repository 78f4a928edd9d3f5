// The _UiVar unit's initialization (called by its unit class, not declared): creates the shared store of input
// histories, sorted by history id, which Finalization frees.
namespace _UiVar.Units
{
  public sealed partial class _UiVar
  {
    public static void Initialization()
    {
      HistList = new global::_UiVar.THistCollection((a, b) => global::_UiVar.THistCollection.SearchId(null, a, b));
    }
  }
}
