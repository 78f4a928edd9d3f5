/*
 * Supplies class-reference objects for the cash-flow visual row manager and its nested TDataEntry.
 * The manager meta builds a visual manager on top of a TCashFlowRowManager and a summation object,
 * which pairs each visual manager with a cash-flow data manager. The TDataEntry meta builds
 * entries from an XML index node and storage metadata, in the same way the data manager's
 * TReadEntry meta does. Each static constructor stores its singleton and then forces the described
 * class's constructor.
 */
namespace CashFlowVisualRows {
  using CashFlowRows;
  using DataModelTypes;
  using MainAccountListUnit;
  using RowUnit;
  using StorageTypes;
  using StorageXmlIndexUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CashFlowVisualRows")]
  public partial class TCashFlowVisualRowManager : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCashFlowVisualRowManagerMeta : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.bk {
      /// <summary>
      /// FClassParent is copied from a static member of the runtime visual row manager's meta.
      /// </summary>
      public TCashFlowVisualRowManagerMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowVisualRows.TCashFlowVisualRowManager).TypeHandle;
        this.FClassParent = CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.bk.pw;
      }
      /// <summary>
      /// sf is assigned before TCashFlowVisualRowManager's class constructor is forced, so that
      /// constructor sees a non-null singleton.
      /// </summary>
      static TCashFlowVisualRowManagerMeta() {
        CashFlowVisualRows.TCashFlowVisualRowManager.TCashFlowVisualRowManagerMeta.sf = new CashFlowVisualRows.TCashFlowVisualRowManager.TCashFlowVisualRowManagerMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.TCashFlowVisualRowManager).TypeHandle);
      }
      /// <summary>
      /// The data manager parameter is typed as TCashFlowRowManager, not the general runtime
      /// manager, so only cash-flow data managers can be passed here. It goes to the constructor
      /// together with aSummation.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CashFlowRows.TCashFlowRowManager aDataRowManager, CustomRuntimeVisualRows.TCustomSummation aSummation) {
        return new CashFlowVisualRows.TCashFlowVisualRowManager(aDataRowManager, aSummation);
      }
    }
    internal partial class TDataEntry : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.TCustomDataEntry {
      [ComVisible(false), CLSCompliant(false)]
      public partial class TDataEntryMeta : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.TCustomDataEntry.ii {
        /// <summary>
        /// The parent meta is taken from a static member of TCustomDataEntry's meta.
        /// </summary>
        public TDataEntryMeta() {
          this.FInstanceTypeHandle = typeof(CashFlowVisualRows.TCashFlowVisualRowManager.TDataEntry).TypeHandle;
          this.FClassParent = CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.TCustomDataEntry.ii.wq;
        }
        /// <summary>
        /// wt is set before TDataEntry's class constructor is forced.
        /// </summary>
        static TDataEntryMeta() {
          CashFlowVisualRows.TCashFlowVisualRowManager.TDataEntry.TDataEntryMeta.wt = new CashFlowVisualRows.TCashFlowVisualRowManager.TDataEntry.TDataEntryMeta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.TCashFlowVisualRowManager.TDataEntry).TypeHandle);
        }
        /// <summary>
        /// As an override, a call made through a TCustomDataEntry meta reference creates this
        /// manager's TDataEntry from the index node and metadata.
        /// </summary>
        public override object __n44d8890f883820620ec58307(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) {
          return new CashFlowVisualRows.TCashFlowVisualRowManager.TDataEntry(aIndexNode, MetaData);
        }
      }
    }
  }
}
