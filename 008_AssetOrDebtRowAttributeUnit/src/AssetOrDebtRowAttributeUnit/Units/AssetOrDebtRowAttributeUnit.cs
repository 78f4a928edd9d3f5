/*
 * Registers the asset-or-debt row attribute with TRowAttributeFactory under a GUID string key when
 * this class is first initialized, and Finalization unregisters the same key. The static
 * constructor first forces the class initializers of the units the attribute relies on, among them
 * the factory, the row and visual-row units and the settings form unit. It then passes
 * Finalization to Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75. Only after that does it
 * call __unit_initialize, so the factory unit's initializer has already run when registration
 * happens.
 */
#pragma warning disable 1090
#pragma warning disable 1717
#pragma warning disable 1911

namespace AssetOrDebtRowAttributeUnit.Units {

  public sealed class AssetOrDebtRowAttributeUnit {

    /// <summary>
    /// The initializers run in the order listed. Moving __unit_initialize ahead of the
    /// RowAttributeFactoryUnit entry would register before that unit is initialized. Finalization
    /// is handed over as a method reference and is not called here.
    /// </summary>
    static AssetOrDebtRowAttributeUnit() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AssetOrDebtRowAttributeUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RegisterApplicationErrorUnit.Units.RegisterApplicationErrorUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AssetOrDebtRowAttributeStrings.Units.AssetOrDebtRowAttributeStrings).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AssetOrDebtSettingsFormUnit.Units.AssetOrDebtSettingsFormUnit).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle); Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization); __unit_initialize(); }

    public static void Finalization() {
      // The key must stay identical to the one in __unit_initialize, or this call will not target
      // the registered entry. Edit both strings together.
      RowAttributeFactoryUnit.TRowAttributeFactory.UnregisterRowAttribute("{48151808-DE67-4847-A73C-DA2BA23075B8}");
    }

    public static void __unit_initialize() {
      // Each call creates a fresh TConstructor and passes it to the factory together with the GUID
      // key that Finalization later unregisters.
      RowAttributeFactoryUnit.TRowAttributeFactory.RegisterRowAttribute("{48151808-DE67-4847-A73C-DA2BA23075B8}", new TAssetOrDebtRowAttribute.TConstructor());
    }
  }
}
