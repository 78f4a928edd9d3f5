// ErrorRegistrationUnit (001): the register of error seekers (IErrorSeeker) that the document units fill at start-up; one
// shared instance, held by the unit like TRegisterError's.
namespace ErrorRegistrationUnit
{
  public partial class TRegisterErrorSeeker
  {
    internal readonly System.Collections.Generic.List<IErrorSeeker> FSeekers = new System.Collections.Generic.List<IErrorSeeker>();
    public static TRegisterErrorSeeker GetInstance()
    {
      if (Units.ErrorRegistrationUnit.RegisterErrorSeeker == null) Units.ErrorRegistrationUnit.RegisterErrorSeeker = new TRegisterErrorSeeker();
      return Units.ErrorRegistrationUnit.RegisterErrorSeeker;
    }
    public void Register(IErrorSeeker ErrorSeeker) { if (!FSeekers.Contains(ErrorSeeker)) FSeekers.Add(ErrorSeeker); }
  }
}
