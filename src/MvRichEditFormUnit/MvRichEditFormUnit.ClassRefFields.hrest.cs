// MvRichEditFormUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm { partial class jd { public static jd bqf = new jd(); } }
}
