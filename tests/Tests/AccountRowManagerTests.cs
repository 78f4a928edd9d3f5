using System.Collections.Generic;
using RowUnit;
using Xunit;

namespace Tests
{
  public class AccountRowManagerTests
  {
    class Manager : TRowManager
    {
      public readonly List<string> Log = new List<string>();
      protected override void RowChanged(TRowCommand Command, TRow aRow) => Log.Add(Command + ":" + aRow.ListIndex);
    }

    static List<TRow> Walk(TRowManager m) { var l = new List<TRow>(); for (var r = m.GetNextRow(null); r != null; r = m.GetNextRow(r)) l.Add(r); return l; }

    [Fact]
    public void RowTree_AddInsertMoveDelete_WalksInTreeOrder()
    {
      var m = new Manager();
      TRow a = new TRow(m), b = new TRow(m), c = new TRow(m), a1 = new TRow(m);
      m.Root.AddChild(a); a.InsertAfter(c); c.InsertBefore(b); a.AddChild(a1);
      Assert.Equal(new[] { a, a1, b, c }, Walk(m));
      Assert.Equal(c, m.GetPrevRow(null));
      Assert.Equal(a1, m.GetPrevRow(b));
      Assert.Equal(1, a1.Level);
      Assert.True(a.IsParentTo(a1) && !a1.IsParentTo(a) && !a.IsParentTo(a));
      c.MoveTo(a1, TRMAttachMode.amBefore);
      Assert.Equal(new[] { a, c, a1, b }, Walk(m));
      a.MoveTo(c, TRMAttachMode.amChild); // a row can't go below itself
      Assert.Null(a.Parent.Parent);
      m.Log.Clear();
      a.Delete();
      Assert.Equal(new[] { b }, Walk(m));
      Assert.Equal(3, m.Log.Count);
      Assert.All(m.Log, s => Assert.StartsWith("rcDelete", s));
    }
  }
}
