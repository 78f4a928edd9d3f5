// NavigationViewInterface: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace NavigationViewInterface
{
  partial class TNavigationViewServices { partial class gg { public static gg bnm = new gg(); } }
}
