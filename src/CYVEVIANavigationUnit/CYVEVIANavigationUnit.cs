// CYVEVIANavigationUnit (Cyvevia framework, not in the first commit): the application's back/forward history.
// TAuditApp.NavigatorList holds TMEPNavigatorItem entries (tree nodes, work papers, audit steps) that the
// documents insert when they are shown; Prev/Next step through them and run the entry's Go.
namespace CYVEVIANavigationUnit
{
  using Borland.Delphi;
  using Borland.Vcl;

  [TUnitName("CYVEVIANavigationUnit")]
  public abstract class TMEPNavigatorItem
  {
    public class __na7a0eb39beb39e21b904e8b6 : __na21253d601aa31a4612b438b
    {
      public static readonly __na7a0eb39beb39e21b904e8b6 __nb235c1e93c71e7796b98d39c = new __na7a0eb39beb39e21b904e8b6();
      public __na7a0eb39beb39e21b904e8b6() { FInstanceTypeHandle = typeof(TMEPNavigatorItem).TypeHandle; }
    }
    public abstract bool IsValid();
    public abstract bool Equal(TMEPNavigatorItem NavigatorItem);
    public abstract void Go();
    /// <summary>An item equal to the current entry is dropped unless it says it replaces it.</summary>
    public virtual bool ReplaceIfEqual() => false;
    public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
  }

  [TUnitName("CYVEVIANavigationUnit")]
  public class TMEPNavigatorList
  {
    internal TObjectList FList = new TObjectList();
    internal int FCurrentIndex = -1;
    internal bool FGo_Active;

    TMEPNavigatorItem Item(int i) => (TMEPNavigatorItem)FList[i];

    /// <summary>Drops invalid entries around the cursor (their storage unit was closed) and keeps the cursor on a valid one.</summary>
    internal void Validate()
    {
      if (FCurrentIndex < 0 || FCurrentIndex >= FList.Count) FCurrentIndex = FList.Count - 1;
      for (; FCurrentIndex >= 0 && !Item(FCurrentIndex).IsValid(); FCurrentIndex--) FList.Delete(FCurrentIndex);
      while (FCurrentIndex < FList.Count - 1 && !Item(FCurrentIndex + 1).IsValid()) FList.Delete(FCurrentIndex + 1);
      for (int i = FCurrentIndex - 1; i >= 0 && !Item(i).IsValid(); i--) { FList.Delete(i); FCurrentIndex--; }
    }

    /// <summary>Adds an entry after the cursor (dropping the forward history); items posted while an entry runs are dropped.</summary>
    public void InsertItem(TMEPNavigatorItem NewItem)
    {
      if (NewItem == null || FGo_Active) return;
      if (FList.Count > 0 && FCurrentIndex >= 0 && Item(FCurrentIndex).Equal(NewItem))
      {
        if (NewItem.ReplaceIfEqual()) FList[FCurrentIndex] = NewItem;
        return;
      }
      for (int i = FList.Count - 1; i > FCurrentIndex; i--) FList.Delete(i);
      FList.Add(NewItem);
      FCurrentIndex = FList.Count - 1;
    }

    void Go()
    {
      if (FGo_Active) return;
      FGo_Active = true;
      try { Item(FCurrentIndex).Go(); } finally { FGo_Active = false; }
    }

    public void Prev() { if (PrevEnabled) { FCurrentIndex--; Go(); } }
    public void Next() { if (NextEnabled) { FCurrentIndex++; Go(); } }
    public bool PrevEnabled { get { Validate(); return FCurrentIndex > 0; } }
    public bool NextEnabled { get { Validate(); return FCurrentIndex < FList.Count - 1; } }
  }
}

namespace CYVEVIANavigationUnit.Units
{
  public sealed class CYVEVIANavigationUnit { }
}
