// AuditPrint (001): the print settings as the printouts read them (Options, FontList and the margins, as properties);
// TAuditPrintSettings keeps them behind its get_/set_ methods, which these explicit members map onto.
namespace AuditPrint
{
  partial interface IAuditPrintSettings
  {
    TAuditPrintOptions Options { get; set; }
    ReportCommonUnit.TFontList FontList { get; }
    int TopMargin { get; }
    int LeftMargin { get; }
    int RightMargin { get; }
    int BottomMargin { get; }
  }

  partial class TAuditPrintSettings
  {
    TAuditPrintOptions IAuditPrintSettings.Options { get => get_Options(); set => set_Options(value); }
    ReportCommonUnit.TFontList IAuditPrintSettings.FontList => get_FontList();
    int IAuditPrintSettings.TopMargin => get_TopMargin();
    int IAuditPrintSettings.LeftMargin => get_LeftMargin();
    int IAuditPrintSettings.RightMargin => get_RightMargin();
    int IAuditPrintSettings.BottomMargin => get_BottomMargin();
  }
}
