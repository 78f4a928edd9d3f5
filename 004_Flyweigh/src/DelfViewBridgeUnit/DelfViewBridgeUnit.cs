namespace DelfViewBridgeUnit {

using DataModelTypes;
using ValsaRen;
using ViewNavigatorUnit;
using ControlOwnerUnit;
using DelfControlUnit;
using DelfModelUnit;

[Borland.Delphi.TUnitNameAttribute("DelfViewBridgeUnit")]
public class TDelfViewBridgeFactory {
  /// <summary>
  /// aOptions must be a TDelfViewOptions; any other type makes the cast throw.
  /// </summary>
  public static IDelfViewBridge CreateBridge(TDelfModel aModel, object aOptions) {
    return new TDelfViewBridge(aModel, (DelfViewOptionsUnit.TDelfViewOptions)aOptions);
  } // CreateBridge
} // end TDelfViewBridgeFactory

#if UNIT_REPEAT // repeat of Units/DelfViewBridgeUnit.cs
static /* package private */ class Units {
  public static DelfViewBridgeUnit s = new DelfViewBridgeUnit();
  public class DelfViewBridgeUnit : UnitProgram {
    public DelfViewBridgeUnit() {
      { // initialization
        _Unit = this;
      } // unit initialization
    }
  }
}
#endif

} // namespace DelfViewBridgeUnit
