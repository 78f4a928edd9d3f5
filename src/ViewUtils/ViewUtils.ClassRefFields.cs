// ViewUtils: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace ViewUtils
{
  partial class TViewUtils { partial class gh { public static gh bnn = new gh(); } }
}
