// The SIE units' overload markers and class-reference types that the decompiled callers name and no file declares
// (written from their callers: constructor discriminators with the default values the callers give).
namespace SieModelPart2Unit
{
  public enum TIsGuaranteed { }
  public enum cl { }
  public enum cm { }
  public enum cp { post }
  public partial class TObjectClosingBalance { public enum cp { post } }
  public enum TsTypeOfUniqueId { tiNotYetAssigned }
  public partial class TObjectOpeningBalance { public enum co { } }
}
namespace SieModelJournalEntryUnit { public enum TUniqueIdType { Guid } }
namespace SieModelLedgerEntryUnit { public partial class TLedgerEntry { public enum ct { ctNone } } }
namespace SieWriterPart2Unit { public class MetaTCRCCalculator : Borland.Delphi.__na21253d601aa31a4612b438b { } }
namespace SieWriterTypesUnit { public class MetaTSieWriterOutParameters : Borland.Delphi.__na21253d601aa31a4612b438b { } }
namespace SieImportDlgUnit
{
  public class TFileInfoClass : Borland.Delphi.__na21253d601aa31a4612b438b { }
  public class TSieImportOptionsClass : Borland.Delphi.__na21253d601aa31a4612b438b { }
}
namespace SieModelUnit { public partial class TSieModel { internal enum TJournalImportEntryNumberValidation { nvEmpty, nvValidNumber, nvNonNumerical } } }
