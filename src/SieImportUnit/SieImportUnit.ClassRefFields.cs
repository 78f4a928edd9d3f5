// SieImportUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace SieImportUnit
{
  partial class TSieFileReader { partial class pn { public static pn bwl; } }
}
