/*
 * Supplies class-reference objects for the cash-flow data row manager and its nested TReadEntry.
 * The manager meta builds managers from an account list and a model manager, and reports the kind
 * string through GetRMKind. The TReadEntry meta builds read entries from an XML index node and
 * storage metadata. The singleton rt is also read by the template cash-flow manager's meta.
 */
namespace CashFlowRows {
  using CustomDataRows;
  using CustomRuntimeRows;
  using DataModelTypes;
  using MainAccountListUnit;
  using Microsoft.Win32;
  using RowAccountUnit;
  using RowUnit;
  using StorageTypes;
  using StorageXmlIndexUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CashFlowRows")]
  public partial class TCashFlowRowManager : CustomRuntimeRows.TCustomRuntimeDataRowManager, MainAccountListUnit.IMainAccountListObserver {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCashFlowRowManagerMeta : CustomRuntimeRows.TCustomRuntimeDataRowManager.fo {
      /// <summary>
      /// FClassParent is copied from a static member of the runtime data-row manager's meta.
      /// </summary>
      public TCashFlowRowManagerMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowRows.TCashFlowRowManager).TypeHandle;
        this.FClassParent = CustomRuntimeRows.TCustomRuntimeDataRowManager.fo.tx;
      }
      /// <summary>
      /// rt is stored before TCashFlowRowManager's class constructor is forced, so other metas
      /// reading rt get a ready instance.
      /// </summary>
      static TCashFlowRowManagerMeta() {
        CashFlowRows.TCashFlowRowManager.TCashFlowRowManagerMeta.rt = new CashFlowRows.TCashFlowRowManager.TCashFlowRowManagerMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.TCashFlowRowManager).TypeHandle);
      }
      /// <summary>
      /// Passes the account list and model manager unchanged to the manager's constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] MainAccountListUnit.IMainAccountList aAccountList, [In] DataModelTypes.IMEPModelManager aModelManager) {
        return new CashFlowRows.TCashFlowRowManager(aAccountList, aModelManager);
      }
      /// <summary>
      /// Returns the fixed kind "cashflow". The template manager meta returns this same value by
      /// calling through rt.
      /// </summary>
      public override string GetRMKind() {
        return "cashflow";
      }
    }
    internal partial class TReadEntry : CustomRuntimeRows.TCustomRuntimeDataRowManager.TCustomReadEntry {
      [ComVisible(false), CLSCompliant(false)]
      public partial class TReadEntryMeta : CustomRuntimeRows.TCustomRuntimeDataRowManager.TCustomReadEntry.iu {
        /// <summary>
        /// The parent meta comes from a static member of TCustomReadEntry's meta.
        /// </summary>
        public TReadEntryMeta() {
          this.FInstanceTypeHandle = typeof(CashFlowRows.TCashFlowRowManager.TReadEntry).TypeHandle;
          this.FClassParent = CustomRuntimeRows.TCustomRuntimeDataRowManager.TCustomReadEntry.iu.xa;
        }
        /// <summary>
        /// wr is set before TReadEntry's class constructor is forced.
        /// </summary>
        static TReadEntryMeta() {
          CashFlowRows.TCashFlowRowManager.TReadEntry.TReadEntryMeta.wr = new CashFlowRows.TCashFlowRowManager.TReadEntry.TReadEntryMeta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.TCashFlowRowManager.TReadEntry).TypeHandle);
        }
        /// <summary>
        /// As an override, a call made through a TCustomReadEntry meta reference creates this
        /// cash-flow TReadEntry from the index node and metadata.
        /// </summary>
        public override object __n44d8890f883820620ec58307(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) {
          return new CashFlowRows.TCashFlowRowManager.TReadEntry(aIndexNode, MetaData);
        }
      }
    }
  }
}
