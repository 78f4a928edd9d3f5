// The metaclass (class reference) of TDataCarrierForGraph that the Delphi compiler generated and the first
// commit's TDataCarrierForGraph.cs names in its class methods (ClassName(MetaClass Self)...) but lacks.
using System.Runtime.CompilerServices;

namespace GraphDataCarrierBaseUnit
{
  public partial class TDataCarrierForGraph
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public MetaClass() { FInstanceTypeHandle = typeof(TDataCarrierForGraph).TypeHandle; }
      static MetaClass() { Instance = new MetaClass(); RuntimeHelpers.RunClassConstructor(typeof(TDataCarrierForGraph).TypeHandle); }
      public override object __n44d8890f883820620ec58307() => new TDataCarrierForGraph();
    }
  }
}
