// MvNavigationTreeUnit: TStatusRules, the roll-up of the navigation tree's item states (TItemMd.GetTotalSubStatus):
// one level per item, holding its own state and its sub-trees' combined states.
using System.Collections.Generic;
namespace MvNavigationTreeUnit
{
  internal class TStatusRules
  {
    readonly List<List<KeyValuePair<TStatus, bool>>> FLevels = new List<List<KeyValuePair<TStatus, bool>>>();
    // the signing order: not approved, approved, signed, double signed
    static int Rank(TStatus S) => S == TStatus.stDblSigned ? 4 : S == TStatus.stSigned ? 3 : S == TStatus.stApproved ? 2 : 1;

    public void PushLevel() => FLevels.Add(new List<KeyValuePair<TStatus, bool>>());

    /// <summary>Adds a state to the open level; Flag is the item's data-exists, or a sub-tree's needs-signature.</summary>
    public void AddStatus(TStatus Status, bool Flag)
    {
      if (FLevels.Count > 0) FLevels[FLevels.Count - 1].Add(new KeyValuePair<TStatus, bool>(Status, Flag));
    }

    /// <summary>Closes the level: an error anywhere wins; else the lowest signing state of the states set;
    /// NeedSignature when a flagged entry is not signed or approved.</summary>
    public void PopLevel(ref TStatus Status, ref bool NeedSignature)
    {
      Status = TStatus.stNone; NeedSignature = false;
      if (FLevels.Count == 0) return;
      var Level = FLevels[FLevels.Count - 1];
      FLevels.RemoveAt(FLevels.Count - 1);
      foreach (var E in Level)
      {
        if (E.Value && (E.Key == TStatus.stNone || E.Key == TStatus.stNotApproved)) NeedSignature = true;
        if (Status == TStatus.stError) continue;
        if (E.Key == TStatus.stError) Status = TStatus.stError;
        else if (E.Key != TStatus.stNone && (Status == TStatus.stNone || Rank(E.Key) < Rank(Status))) Status = E.Key;
      }
    }
  }
}
