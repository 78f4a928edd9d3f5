// RiskFrameUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace RiskFrameUnit { partial class TRiskObj { partial class jq { internal static jq bqs; } } }
namespace RiskFrameUnit { partial class TControlRiskObj { partial class js { internal static js bqu; } } }
namespace RiskFrameUnit { partial class TFormRiskList { partial class jt { internal static jt bqv; } } }
namespace RiskFrameUnit { partial class TFormRisks { partial class jp { internal static jp bqr; } } }
namespace RiskFrameUnit { partial class TInherentRiskObj { partial class jr { internal static jr bqt; } } }
