// DorviLio (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace DorviLio
{
  partial class TAkRegSystemManager { public static class MetaClass { public static MetaTAkRegSystemManager Instance => MetaTAkRegSystemManager.Instance; } }
}
