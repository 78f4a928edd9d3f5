/*
 * Runs the listed units' class constructors, CYVEVIASettingsUnit among them, and then the empty
 * InitializeUnit. It also offers GetSmtpActive, which reads key Activated from section SMTP
 * through the TMEPSettings instance. GetSmtpActive is internal, so only code in the same assembly
 * can call it.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIASettingsUnit.Units;
using ReportTypesUnit.Units;
using CyveviaSystemTypes.Units;
namespace PdfExportSettingsUnit.Units
{
/// <summary>
/// Class <c>PdfExportSettingsUnit</c> Implements TPdfExportSettings
/// </summary>
public sealed class PdfExportSettingsUnit {
  /// <summary>
  /// This class has an explicit static constructor, so the constructor runs before the first call
  /// to GetSmtpActive executes. CYVEVIASettingsUnit is therefore initialized before
  /// TMEPSettings.GetInstance is used.
  /// </summary>
  static PdfExportSettingsUnit() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PdfExportSettingsUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
    InitializeUnit();
  }
  
  /// <summary>
  /// Fetches the settings instance on every call and passes false in both trailing arguments of
  /// ReadBool. Nothing is cached in this class, so each call returns whatever the settings object
  /// reports at that moment.
  /// </summary>
  internal static System.Boolean GetSmtpActive() {
    return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("SMTP","Activated",false,false);
  }//GetSmtpActive

  /// <summary>
  /// Empty; the unit holds no static state of its own.
  /// </summary>
  public static void InitializeUnit() {}
  
  /// <summary>
  /// Names TPdfExportSettings as a field type; inside this class the field name shadows the type.
  /// </summary>
  private sealed class UnitTypes {
    private TPdfExportSettings TPdfExportSettings;
  }
}
}
