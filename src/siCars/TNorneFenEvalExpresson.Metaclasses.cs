// The metaclass of 059's TNorneFenEvalExpresson (siCars), which its class methods name and the first commit lacks.
namespace siCars
{
  public partial class TNorneFenEvalExpresson
  {
    public class MetaTNorneFenEvalExpresson : Borland.Delphi.__na21253d601aa31a4612b438b { }
    public class a : MetaTNorneFenEvalExpresson { public static readonly a w = new a(); }
  }
}
