// AuditBasicUnit (001): TAuditBasic's default audit file name (the save folder, the file's default text, ".wka") for a file
// saved without a name, and whether the focused control takes a paste (enabled and not a read-only edit).
namespace AuditBasicUnit
{
  partial class TAuditBasic
  {
    public static string GetDefaultWkaFileName(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit)
      => RePaths.Units.RePaths.GetSavePath(true, false) + AuditStorageUnit.DefaultSRFileTxt() + ".wka";
    public static bool CheckActiveControlWritable()
    {
      Borland.Vcl.TWinControl C = Borland.Vcl.Units.Forms.Screen.ActiveControl;
      return C != null && C.Enabled && !(C is Borland.Vcl.TCustomEdit && ((Borland.Vcl.TCustomEdit)C).ReadOnly);
    }
  }
}
