// PrintRoutineDescriptionUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintRoutineDescriptionUnit
{
  partial class TPrintRoutineDescription
  {
    public class aau : Borland.Delphi.__na21253d601aa31a4612b438b { public aau() { FInstanceTypeHandle = typeof(TPrintRoutineDescription).TypeHandle; } public static readonly aau chs = new aau(); }
  }
  partial class TPrintRoutineDescriptionHead
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPrintRoutineDescriptionHead).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintRoutineDescriptionConsider
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPrintRoutineDescriptionConsider).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
