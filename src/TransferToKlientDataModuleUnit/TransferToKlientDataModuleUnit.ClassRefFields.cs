// TransferToKlientDataModuleUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace TransferToKlientDataModuleUnit
{
  partial class EBaseInfoException { partial class vv { public static vv cct; } }
  partial class TBaseInfoList { partial class vs { public static vs ccq; } }
  partial class TBaseInfoObj { partial class vt { public static vt ccr; } }
  partial class TFiscalYearInfo { partial class vu { public static vu ccs; } }
  partial class TTransferToKlientDataModule { partial class vr { public static vr ccp; } }
}
