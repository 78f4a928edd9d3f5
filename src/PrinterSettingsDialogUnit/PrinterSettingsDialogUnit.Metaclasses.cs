// The class reference of TPrinterSettingsDialog that the first commit names without declaring.
namespace PrinterSettingsDialogUnit { partial class TPrinterSettingsDialog { public class df : Borland.Delphi.__na21253d601aa31a4612b438b { public df() { FInstanceTypeHandle = typeof(TPrinterSettingsDialog).TypeHandle; } public static readonly df Instance = new df(); } } }
