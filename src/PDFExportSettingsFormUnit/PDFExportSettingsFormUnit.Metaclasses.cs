// The class reference of TPDFSettingsForm that the first commit names (TPDFSettingsForm.ed.ro) without declaring.
namespace PDFExportSettingsFormUnit { partial class TPDFSettingsForm { public class ed : Borland.Delphi.__na21253d601aa31a4612b438b { public ed() { FInstanceTypeHandle = typeof(TPDFSettingsForm).TypeHandle; } public static readonly ed ro = new ed(); } } }
