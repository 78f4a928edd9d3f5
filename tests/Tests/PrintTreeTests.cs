// Tests of part 040's print tree: the selection saved to a file and read back into the nodes.
using System.IO;
using PrintTreeUnit;
using Xunit;

namespace Tests
{
  public class PrintTreeTests
  {
    [Fact]
    public void SelectionSavedToAFileLoadsBackIntoTheNodes()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var root = new TPrintTreeRoot();
      var headline = new TPrintNode("Accounts", true);
      var balance = new TPrintNode("Balance", false, 2);
      root.Add(headline);
      headline.Add(balance);
      var f = Path.Combine(Path.GetTempPath(), "printtree_" + System.Guid.NewGuid().ToString("N") + ".zip");
      root.SaveSelectionAndSettings(f);
      balance.NumberOfPrintOuts = 0;
      Assert.True(root.LoadSelectionAndSettings(f));
      Assert.Same(headline, root.GetNodeFromPrintTree(0));
      Assert.Equal(2, balance.NumberOfPrintOuts);
    }
  }
}
