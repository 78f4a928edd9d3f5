// ServiceProviderUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace ServiceProviderUnit
{
  partial class TServiceProvider { partial class fu { public static fu bna = new fu(); } }
}
