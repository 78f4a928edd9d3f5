// MvErrorOnPostFormUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvErrorOnPostFormUnit
{
  partial class TErrorOnPostForm { partial class oo { public static oo bvo = new oo(); } }
}
