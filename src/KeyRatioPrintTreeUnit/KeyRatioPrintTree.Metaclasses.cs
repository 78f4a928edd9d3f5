// The class references (class of ...) the print-tree nodes' GetTreeNode class methods take as Self.
namespace KeyRatioPrintTreeUnit
{
  partial class TComparativeValuesListPrintTree { public class TMetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TComparativeValuesListPrintTree)) { } public static readonly TMetaClass Instance = new TMetaClass(); } }
  partial class TComparativeValuesPrintTree { public class TMetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TComparativeValuesPrintTree)) { } public static readonly TMetaClass Instance = new TMetaClass(); } }
  partial class TKeyRatioAnalysisPrintTree { public class TMetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TKeyRatioAnalysisPrintTree)) { } public static readonly TMetaClass Instance = new TMetaClass(); } }
}
// The dialogs' class references their class methods take as Self (the print-tree nodes pass them).
namespace KeyRatioComparativeValuesReportsSettingsDlgUnit { partial class TComparativeValuesReportSettingsForm { public new class TMetaClass : Borland.Delphi.MetaClass { public static readonly TMetaClass Instance = new TMetaClass(); } } }
namespace KeyRatioPrintSettingsDetailedDlgUnit { partial class TKeyRatioPrintSettingsDetailed { public new class TMetaClass : Borland.Delphi.MetaClass { public static readonly TMetaClass Instance = new TMetaClass(); } } }
// The report-generator group manager's class reference under the name TKeyRatioPrintTree gives it.
namespace PrintTreeUnit { partial class TReportGeneratorPrintTreeGroupManager { public static class __nded81777d464d628d8941b4b { public static gn __nb235c1e93c71e7796b98d39c => gn.ty; } } }
