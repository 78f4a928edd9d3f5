// RiskPanelFrameUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace RiskPanelFrameUnit
{
  partial class TRiskPanel_Frame { partial class _Class { public static new _Class Instance; } }
}
