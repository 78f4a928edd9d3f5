/*
 * Supplies class-reference objects for TAdditionalRows and its nested TData class. Each meta's
 * static constructor creates a singleton (ru for the outer class, ws for TData) and forces the
 * described type's class constructor. Each meta's factory method builds new instances: with no
 * arguments for TAdditionalRows, and from an id and caption for TData.
 */
namespace CashFlowRows {
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CashFlowRows")]
  public partial class TAdditionalRows : System.IDisposable {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TAdditionalRowsMeta : Borland.Delphi.__na21253d601aa31a4612b438b {
      /// <summary>
      /// Only the instance type handle is set here; this meta derives directly from the
      /// Borland.Delphi base meta and assigns no FClassParent.
      /// </summary>
      public TAdditionalRowsMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowRows.TAdditionalRows).TypeHandle;
      }
      /// <summary>
      /// Storing ru first means the class constructor of TAdditionalRows, forced next, finds the
      /// singleton already assigned.
      /// </summary>
      static TAdditionalRowsMeta() {
        CashFlowRows.TAdditionalRows.TAdditionalRowsMeta.ru = new CashFlowRows.TAdditionalRows.TAdditionalRowsMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.TAdditionalRows).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new CashFlowRows.TAdditionalRows();
      }
    }
    public partial class TData {
      [ComVisible(false), CLSCompliant(false)]
      public partial class TDataMeta : Borland.Delphi.__na21253d601aa31a4612b438b {
        public TDataMeta() {
          this.FInstanceTypeHandle = typeof(CashFlowRows.TAdditionalRows.TData).TypeHandle;
        }
        static TDataMeta() {
          CashFlowRows.TAdditionalRows.TData.TDataMeta.ws = new CashFlowRows.TAdditionalRows.TData.TDataMeta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.TAdditionalRows.TData).TypeHandle);
        }
        /// <summary>
        /// Forwards aId and aCaption unchanged to the TData constructor.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(string aId, string aCaption) {
          return new CashFlowRows.TAdditionalRows.TData(aId, aCaption);
        }
      }
    }
  }
}
