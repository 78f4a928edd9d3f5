// RiskDialogFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace RiskDialogFormUnit
{
  partial class TRiskDialogForm { partial class _Class { public static new _Class Instance; } }
}
