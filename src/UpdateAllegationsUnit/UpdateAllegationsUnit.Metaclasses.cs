// UpdateAllegationsUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace UpdateAllegationsUnit
{
  partial class TUpdateAllegations { partial class _Class { public static new _Class Instance; } }
}
