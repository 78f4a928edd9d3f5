// MvRoutineDescriptionUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescriptionHeadModel { partial class rk { public static rk byi; } }
  partial class TMvRoutineDescriptionModel { partial class jf { public static jf bqh = new jf(); } }
  partial class TMvRoutineDescription_Model { partial class je { public static je bqg = new je(); } }
}
