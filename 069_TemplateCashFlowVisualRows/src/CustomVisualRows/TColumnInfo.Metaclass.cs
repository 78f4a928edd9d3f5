/*
 * Provides the class-reference object for TColumnInfo, whose factory builds column descriptions
 * from a visual row manager and a row attribute. The static constructor stores the meta in sg.
 */
namespace CustomVisualRows {
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CustomVisualRows")]
  public partial class TColumnInfo {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TColumnInfoMeta : Borland.Delphi.__na21253d601aa31a4612b438b {
      /// <summary>
      /// Only the type handle is recorded; this meta derives straight from the Borland.Delphi base
      /// meta and sets no FClassParent.
      /// </summary>
      public TColumnInfoMeta() {
        this.FInstanceTypeHandle = typeof(CustomVisualRows.TColumnInfo).TypeHandle;
      }
      /// <summary>
      /// sg is set before TColumnInfo's class constructor is forced.
      /// </summary>
      static TColumnInfoMeta() {
        CustomVisualRows.TColumnInfo.TColumnInfoMeta.sg = new CustomVisualRows.TColumnInfo.TColumnInfoMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.TColumnInfo).TypeHandle);
      }
      /// <summary>
      /// IsMetadataColumn defaults to false and DataIndex to 0 in metadata. All four values are
      /// passed unchanged to the TColumnInfo constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(CustomVisualRows.TCustomVisualRowManager aRowManager, RowAttributeUnit.IRowAttribute aAttribute, [DefaultParameterValue(false)] bool IsMetadataColumn, [DefaultParameterValue(0)] int DataIndex) {
        return new CustomVisualRows.TColumnInfo(aRowManager, aAttribute, IsMetadataColumn, DataIndex);
      }
    }
  }
}
