/*
 * Hooks the key-ratio row attribute into TRowAttributeFactory when the type is initialized. The
 * static constructor first forces the class constructors of the units it depends on. It then hands
 * Finalization to a System-unit routine and calls RegisterConstructor, which keeps a single
 * TKeyRatioRowAttributeConstructor in a static field and registers it under
 * KeyRatioRowAttributeId. Finalization undoes this by unregistering the same id and clearing the
 * field.
 */
namespace KeyRatioRowAttributeUnit.Units
{
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

public sealed class KeyRatioRowAttributeUnit
{
    /// <summary>
    /// Registration and unregistration both use this string as the factory key, so both must see
    /// the same value.
    /// </summary>
    public const String KeyRatioRowAttributeId = "{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}";
    /// <summary>
    /// Null until RegisterConstructor runs, and null again after Finalization.
    /// </summary>
    internal static RowAttributeFactoryUnit.IRowAttributeConstructor KeyRatioRowAttributeConstructor = null;
    static KeyRatioRowAttributeUnit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(KeyRatioRowAttributeUnit).TypeHandle);
        // RunClassConstructor runs a type's static constructor at most once, so listing a unit
        // that is already initialized does nothing more.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        // The factory unit must be initialized before RegisterConstructor calls
        // TRowAttributeFactory at the end of this constructor.
        RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(KeyRatioRowAttributeStrings.Units.KeyRatioRowAttributeStrings).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(EditKeyRatioAttributeFormUnit.Units.EditKeyRatioAttributeFormUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SelectKeyRatioFormUnit.Units.SelectKeyRatioFormUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
        // Finalization is handed over before registration takes place.
        Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
        // Registration comes last, after every listed dependency has been initialized.
        RegisterConstructor();
    }
    
    public static void Finalization()
    {
        // Removes the factory entry under the same id that RegisterConstructor used.
        RowAttributeFactoryUnit.TRowAttributeFactory.UnregisterRowAttribute(KeyRatioRowAttributeId);
        KeyRatioRowAttributeConstructor = null;
    }
    
    public static void RegisterConstructor()
    {
        // Each call creates a new constructor instance and replaces the one held in the field.
        KeyRatioRowAttributeConstructor = new TKeyRatioRowAttributeConstructor();
        RowAttributeFactoryUnit.TRowAttributeFactory.RegisterRowAttribute(KeyRatioRowAttributeId, KeyRatioRowAttributeConstructor);
    }
}
}
