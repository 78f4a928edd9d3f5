// The designed-report controls' frame fields (their declaring halves are missing in the first commit).
namespace ForestPrnblUnit
{
  partial class TForeData { internal VelriVo.TCyveviaFrame FFrame; }
  partial class TForeRow { internal SelvoLia.TCyveviaRowFrame FFrame; }
}
namespace ForestRptUnit { partial class TForeReport { internal FenvoNix.TCyveviaReportFrame FFrame; } }
namespace ForestSecUnit { partial class TForeCustomSection { internal VelriVo.TCyveviaFrame FFrame; } }
