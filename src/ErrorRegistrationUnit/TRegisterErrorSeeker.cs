// ErrorRegistrationUnit (001): the register of error seekers that the units' initialisation and
// TRegisterNeededDelphiClasses fill (GetInstance().Register(handler)); the first commit names it without declaring it.
namespace ErrorRegistrationUnit
{
  public class TRegisterErrorSeeker
  {
    readonly System.Collections.Generic.List<IErrorSeeker> FSeekList = new System.Collections.Generic.List<IErrorSeeker>();
    /// <summary>The one register, kept in the unit's RegisterErrorSeeker (freed by its Finalization).</summary>
    public static TRegisterErrorSeeker GetInstance() => Units.ErrorRegistrationUnit.RegisterErrorSeeker ?? (Units.ErrorRegistrationUnit.RegisterErrorSeeker = new TRegisterErrorSeeker());
    public void Register(IErrorSeeker Seeker) { if (!FSeekList.Contains(Seeker)) FSeekList.Add(Seeker); }
    /// <summary>Lets every registered seeker look for errors, in the order they were registered.</summary>
    public void SeekErrors(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TTimePoint TimePoint) { foreach (IErrorSeeker Seeker in FSeekList) Seeker.SeekErrors(AppStorageUnit, TimePoint); }
  }
}
