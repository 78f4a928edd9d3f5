// The class reference of TaStatementUnit.TTaStatement that the Delphi compiler generated and that TTaStatement's class methods
// (ClassName(cj Self)...) name; the first commit lacks it.
namespace TaStatementUnit
{
  public abstract partial class TTaStatement
  {
    public class cj : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public cj() { FInstanceTypeHandle = typeof(TTaStatement).TypeHandle; }
    }
  }
}
