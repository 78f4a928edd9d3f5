// The class reference of TaExpressionUnit.TTaExpression that the Delphi compiler generated: TTaExpression.cs
// names it MetaTTaExpression and lacks it (TaLedgerEntryRelationshipExpressionUnit.cs holds it as j, with the
// singleton fx that it lacks).
namespace TaExpressionUnit
{
  public partial class TTaExpression
  {
    public class MetaTTaExpression : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly MetaTTaExpression Instance = new MetaTTaExpression();
      public MetaTTaExpression() { FInstanceTypeHandle = typeof(TTaExpression).TypeHandle; }
      public static implicit operator MetaTTaExpression(j Meta) => Instance;
    }
    public partial class j { public static j fx; }
  }
}
