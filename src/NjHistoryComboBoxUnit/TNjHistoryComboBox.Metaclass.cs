// The class reference of TNjHistoryComboBox (z in the first commit, named but not declared).
namespace NjHistoryComboBoxUnit
{
  public partial class TNjHistoryComboBox
  {
    public class z : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly z ci = new z();
      public z() { FInstanceTypeHandle = typeof(TNjHistoryComboBox).TypeHandle; }
    }
  }
}
