// The class reference (class of TKeyRatioReport) its class methods take as Self.
namespace KeyRatioReportsUnit { public partial class TKeyRatioReport { public class TKeyRatioReportMeta : Borland.Delphi.__na21253d601aa31a4612b438b { public TKeyRatioReportMeta() : base(typeof(TKeyRatioReport)) { } public static readonly TKeyRatioReportMeta Instance = new TKeyRatioReportMeta(); } } }
