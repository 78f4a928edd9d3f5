// ErrorRegistrationUnit: TRegisterErrorSeeker, the register of the error seekers the units hand in at start
// (TRegisterNeededDelphiClasses, the unit initialisations); the unit class keeps the one instance (RegisterErrorSeeker).
using System.Collections.Generic;
namespace ErrorRegistrationUnit
{
  public class TRegisterErrorSeeker
  {
    readonly List<IErrorSeeker> FSeekers = new List<IErrorSeeker>();

    public static TRegisterErrorSeeker GetInstance() =>
      Units.ErrorRegistrationUnit.RegisterErrorSeeker ?? (Units.ErrorRegistrationUnit.RegisterErrorSeeker = new TRegisterErrorSeeker());

    public void Register(IErrorSeeker ErrorSeeker) { if (!FSeekers.Contains(ErrorSeeker)) FSeekers.Add(ErrorSeeker); }
  }
}
