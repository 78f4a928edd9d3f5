/*
 * Holds no data of its own; its static constructor runs the class initializers of the platform,
 * VCL, account-interval, template-row and asset-or-debt attribute units in the listed order, then
 * calls an empty __unit_initialize. The RunClassConstructor call on this class's own type returns
 * at once, since its initializer is already in progress. The form's static constructor triggers
 * this class, so those units are initialized before the form is first used.
 */
#pragma warning disable 1090
#pragma warning disable 1717
#pragma warning disable 1911

namespace AssetOrDebtSettingsFormUnit.Units {

  public sealed class AssetOrDebtSettingsFormUnit {
    /// <summary>
    /// Keep the listed order when adding a unit: each initializer runs fully before the next
    /// starts.
    /// </summary>
    static AssetOrDebtSettingsFormUnit() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AssetOrDebtSettingsFormUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AssetOrDebtRowAttributeUnit.Units.AssetOrDebtRowAttributeUnit).TypeHandle); __unit_initialize(); }

    /// <summary>
    /// Empty, so initialization here consists only of running the dependency initializers.
    /// </summary>
    public static void __unit_initialize() {
    }
  }
}
