namespace siCars
{
[Borland.Delphi.TUnitNameAttribute("siCars")]
public partial class TNorneFenEvalExpresson : System.IDisposable
{
}
}
