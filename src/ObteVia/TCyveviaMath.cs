// ObteVia.TCyveviaMath: the float kind that callers pass to Epsilon; Epsilon's tolerance is the double's
// (about 15 significant digits), the only kind callers name.
namespace ObteVia
{
  public partial class TCyveviaMath
  {
    public enum TFloatKind { fkDouble }
    public static double Epsilon(TFloatKind Kind, double X) => Epsilon(null, X);
  }
}
