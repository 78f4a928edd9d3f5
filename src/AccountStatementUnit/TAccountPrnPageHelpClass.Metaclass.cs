// The class reference of AccountStatementUnit.TAccountPrnPageHelpClass that the Delphi compiler generated and that TAccountPrnPageHelpClass's class methods
// (ClassName(ct Self)...) name; the first commit lacks it.
namespace AccountStatementUnit
{
  public partial class TAccountPrnPageHelpClass
  {
    public class ct : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public ct() { FInstanceTypeHandle = typeof(TAccountPrnPageHelpClass).TypeHandle; }
    }
  }
}
