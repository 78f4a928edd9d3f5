// FileImportTypesUnit: class references (metaclasses) of its classes under the names their class methods use.
namespace FileImportTypesUnit {
  partial class EFileImportException { public class dp : Borland.Delphi.__na21253d601aa31a4612b438b { public dp() { FInstanceTypeHandle = typeof(EFileImportException).TypeHandle; } } }
  partial class TImportFileInfoItem { public class dr : Borland.Delphi.__na21253d601aa31a4612b438b { public dr() { FInstanceTypeHandle = typeof(TImportFileInfoItem).TypeHandle; } } }
}
