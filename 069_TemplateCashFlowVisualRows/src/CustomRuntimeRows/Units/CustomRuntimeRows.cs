/*
 * Makes no registrations of its own: loading CustomRuntimeRows only forces the static constructors
 * of the listed units, in order, and then calls Init, which has an empty body. Unlike AccountRows
 * and AccountVisualRows, it has no Finalization method and passes no handler to the System unit.
 * Touching this type therefore initializes CustomDataRows, the storage and template units and
 * CustomRuntimeVisualRows before any code that uses its row classes runs.
 */
namespace CustomRuntimeRows.Units
{
    using SystemUnit = Borland.Delphi.Units.System;
    using Classes = Borland.Vcl.Units.Classes;
    using Contnrs = Borland.Vcl.Units.Contnrs;

    public sealed class CustomRuntimeRows
    { // CustomRuntimeRows 
        /// <summary>
        /// A RunClassConstructor call on a type that is already initialized is a no-op, so the list
        /// costs little after first use. A throwing constructor surfaces as a
        /// TypeInitializationException and stops the list at that point.
        /// </summary>
        static CustomRuntimeRows()
        {
            // Its own type is already being initialized on this thread, so this call returns at
            // once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
            // CustomRuntimeVisualRows is forced after AccountRowModelManagerUnit and before the
            // template units. The list order is the order in which these units initialize, unless
            // one of them was already initialized elsewhere.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateFileUnit.Units.TemplateFileUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectTemplateFileNameUnit.Units.SelectTemplateFileNameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateFileBaseUnit.Units.TemplateFileBaseUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            Init();
        }
        
        /// <summary>
        /// Empty, so any registration added here would run after every unit above is initialized.
        /// </summary>
        public static void Init()
        {
        }
        
        /// <summary>
        /// One private static field typed by each of the two classes the unit declares.
        /// </summary>
        private static class DeclaredTypes
        {
            private static TCustomRuntimeDataRow TCustomRuntimeDataRow;
            private static TCustomRuntimeDataRowManager TCustomRuntimeDataRowManager;
        }
    } // CustomRuntimeRows 
}
