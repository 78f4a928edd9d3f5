// The class reference of RanmarUnit.TRanmar that the Delphi compiler generated: TRanmar.cs names it MetaTRanmar
// and lacks it (TaLedgerEntryRelationshipExpressionUnit.cs holds it as l, with the singleton fz that it lacks).
namespace RanmarUnit
{
  public partial class TRanmar
  {
    public class MetaTRanmar : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly MetaTRanmar Instance = new MetaTRanmar();
      public MetaTRanmar() { FInstanceTypeHandle = typeof(TRanmar).TypeHandle; }
      public static implicit operator MetaTRanmar(l Meta) => Instance;
    }
    public partial class l { public static l fz; }
  }
}
