// The class references of WpfViewFactoryUnit.TWpfViewFactory and its TCreator that the Delphi compiler generated and that
// their class methods (ClassName(vb Self), ClassName(aep Self)...) name; the first commit lacks them.
namespace WpfViewFactoryUnit
{
  public partial class TWpfViewFactory
  {
    public class vb : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public vb() { FInstanceTypeHandle = typeof(TWpfViewFactory).TypeHandle; }
    }

    public abstract partial class TCreator
    {
      public class aep : Borland.Delphi.__na21253d601aa31a4612b438b
      {
        public aep() { FInstanceTypeHandle = typeof(TCreator).TypeHandle; }
      }
    }
  }
}
