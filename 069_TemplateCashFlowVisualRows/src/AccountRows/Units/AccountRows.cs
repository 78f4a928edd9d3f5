/*
 * Registers two storage-entry readers with TStorageEntryFactory, under the keys
 * "row-manager-package" and "AccountRowManager", when the AccountRows type is first initialized,
 * and removes them again in Finalization. The static constructor first forces the static
 * constructors of the listed units one by one. It then passes Finalization to the System unit
 * wrapped in a _FinalizeHandler, and only after that calls Init, so the factory and the reader
 * types are initialized before anything is registered. Init and Finalization share nothing but the
 * two key strings, which must match exactly for the entries to be removed.
 */
using System;

namespace AccountRows.Units
{
    using SystemUnit = Borland.Delphi.Units.System;
    using Classes = Borland.Vcl.Units.Classes;
    using Contnrs = Borland.Vcl.Units.Contnrs;
    using Dialogs = Borland.Vcl.Units.Dialogs;
    using Math = Borland.Vcl.Units.Math;
    using ComObj = Borland.Vcl.Units.ComObj;
    using StrUtils = Borland.Vcl.Units.StrUtils;

    public sealed class AccountRows
    { // AccountRows 
        /// <summary>
        /// Runs once per AppDomain, on first use of AccountRows. If any forced static constructor
        /// throws, the exception propagates as a TypeInitializationException, Init is never
        /// reached, and AccountRows itself fails to initialize.
        /// </summary>
        static AccountRows()
        {
            // Forcing its own type from inside its own static constructor returns at once, because
            // the runtime treats initialization already under way on the same thread as complete.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MainAccountListUnit.Units.MainAccountListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeRows.Units.CustomRuntimeRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            // AccountVisualRows forces AccountRows in turn, and that nested call returns at once.
            // So when AccountRows is touched first, AccountVisualRows runs its Init before this
            // constructor reaches its own Init at the end.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // Finalization is handed over as a _FinalizeHandler before Init runs. It removes
            // entries by key alone, so it needs no state from Init.
            SystemUnit.@__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Init();
        }
        
        /// <summary>
        /// Removes both entries by key, in the reverse of the order Init adds them. Only the key is
        /// passed, so the reader registered under it plays no part here.
        /// </summary>
        public static void Finalization()
        {
            StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("AccountRowManager");
            StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("row-manager-package");
        }
        
        /// <summary>
        /// Adds the reader for "row-manager-package" first and the one for "AccountRowManager"
        /// second. Each key is paired with a member reached through a nested type:
        /// TOldDataRowManagerReadEntry for the first key and TDataRowManager.TReadEntry for the
        /// second.
        /// </summary>
        public static void Init()
        {
            StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("row-manager-package", TOldDataRowManagerReadEntry.fa.tj);
            StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("AccountRowManager", TDataRowManager.TReadEntry.ig.wo);
        }
        
        /// <summary>
        /// Holds one private static field typed by each class the unit declares: TDataRow,
        /// TDataRowManager and TOldDataRowManagerReadEntry. The registrations above reach the
        /// classes directly, not through these fields.
        /// </summary>
        private static class DeclaredTypes
        {
            private static TDataRow TDataRow;
            private static TDataRowManager TDataRowManager;
            private static TOldDataRowManagerReadEntry TOldDataRowManagerReadEntry;
        }
    } // AccountRows 
}
