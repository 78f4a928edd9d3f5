/*
 * Registers two row frames with TRowFrameFactory and one storage entry, "VisualAccountRowManager",
 * with TStorageEntryFactory when the AccountVisualRows type is first initialized, and undoes all
 * three in Finalization. Before Init, the static constructor forces the listed units, among them
 * both factories and the frame units whose classes Init passes in. It then hands Finalization to
 * the System unit as a _FinalizeHandler. CompareAccountProxies orders two TAccountProxy items by
 * the AccountId of each proxy's RowAccount and leaves the comparison itself to
 * TAccountUtils.CompareAccounts.
 */
using System;

namespace AccountVisualRows.Units
{
    public sealed class AccountVisualRows
    { // AccountVisualRows 
        /// <summary>
        /// Runs once, on first use of the type. An exception from any forced constructor surfaces
        /// as a TypeInitializationException, and Init then does not run.
        /// </summary>
        static AccountVisualRows()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            // AccountRows forces this type back. If AccountRows started first, this constructor
            // runs to its end, Init included, while AccountRows is still partway through its own
            // list, so AccountRows' two storage entries are not yet registered at that point.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerDragObjectUnit.Units.AccountRowManagerDragObjectUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RegisterApplicationErrorUnit.Units.RegisterApplicationErrorUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // RowFrameFactoryUnit and the two frame units below are forced before Init uses
            // TRowFrameFactory, TVisualDataRowFrame and TVisualAccountRowFrame.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VisualDataRowFrameUnit.Units.VisualDataRowFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VisualAccountRowFrameUnit.Units.VisualAccountRowFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountUtils.Units.AccountUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChooseRowZoneFormUnit.Units.ChooseRowZoneFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
            Borland.Delphi.Units.System.@__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Init();
        }
        
        
        /// Return Value: Integer
        internal static int CompareAccountProxies(System.Object Item1, System.Object Item2) {
            // Both arguments are cast with "as", so an item that is not a TAccountProxy becomes
            // null and the member access throws a NullReferenceException instead of returning a
            // result. Its (Object, Object) to int shape fits a two-item comparison callback. The
            // sign of the result is whatever CompareAccounts returns for the two account ids,
            // passed through unchanged.
            return AccountUtils.TAccountUtils.CompareAccounts((Item1 as RowAccountUnit.TAccountProxy).RowAccount.AccountId, (Item2 as RowAccountUnit.TAccountProxy).RowAccount.AccountId);
        }
        
        /// <summary>
        /// Undoes Init: drops the storage entry by key, and each frame by the same two arguments it
        /// was registered with, leaving out the frame class. The order here differs from Init,
        /// which registers both frames before the entry.
        /// </summary>
        public static void Finalization() {
            StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("VisualAccountRowManager");
            RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc, TVisualRow.bb.pn);
            RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc, TVisualAccountRow.fd.tm);
        }
        
        /// <summary>
        /// Both frames are registered under the same first argument, one for TVisualRow and one for
        /// TVisualAccountRow, each paired with its matching frame class. The storage entry is
        /// registered last.
        /// </summary>
        public static void Init() {
            RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc, TVisualRow.bb.pn, VisualDataRowFrameUnit.TVisualDataRowFrame.fi.tr);
            RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc, TVisualAccountRow.fd.tm, VisualAccountRowFrameUnit.TVisualAccountRowFrame.fm.tv);
            StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("VisualAccountRowManager", TVisualRowManager.TDataEntry.ih.wp);
        }
        
        /// <summary>
        /// One private static field typed by each class the unit declares. The registrations above
        /// reach the classes directly, not through these fields.
        /// </summary>
        private static class DeclaredTypes
        {
            private static TVisualRow TVisualRow;
            
            private static TVisualAccountRow TVisualAccountRow;
            
            private static TVisualRoundRow TVisualRoundRow;
            
            private static TVisualRowManager TVisualRowManager;
            
            private static TVisualRoundRowProxy TVisualRoundRowProxy;
        }
    } // AccountVisualRows 
}
