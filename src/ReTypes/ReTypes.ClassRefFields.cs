// ReTypes: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace ReTypes
{
  partial class TOwnReportOptions { partial class fn { public static fn bmt = new fn(); } }
}
