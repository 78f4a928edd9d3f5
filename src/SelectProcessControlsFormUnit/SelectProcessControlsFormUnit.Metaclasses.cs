// SelectProcessControlsFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace SelectProcessControlsFormUnit
{
  partial class TSelectProcessControlsForm { partial class _Class { public static new _Class Instance; } }
}
