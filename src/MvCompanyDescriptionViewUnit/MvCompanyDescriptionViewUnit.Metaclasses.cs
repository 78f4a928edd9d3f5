// MvCompanyDescriptionViewUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm
  {
    public class Meta : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public Meta() { FInstanceTypeHandle = typeof(TMvRichEditForm).TypeHandle; } }
  }
}
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescription_Model
  {
    public class Meta : je { public Meta() { FInstanceTypeHandle = typeof(TMvRoutineDescription_Model).TypeHandle; } public static readonly Meta Instance = new Meta(); }
  }
}
