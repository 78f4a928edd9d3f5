namespace DelfViewFlyWeightsUnit {

using System.ComponentModel;
using Borland.Vcl;
using Flyweigh;

[Borland.Delphi.TUnitNameAttribute("DelfViewFlyWeightsUnit")]
public class TDelfViewFlyWeights : System.IDisposable {
  public TDelfViewFlyWeights(Component aOwner, bool aUseEnter) {
    FFieldFlyWeight = new TFieldFlyWeight(aOwner, aUseEnter);
    FToggleFlyWeight = new TToggleFlyWeight(aOwner);
    FSpeedFlyWeight = new TSpeedFlyWeight(aOwner);
    FComboFlyWeight = new TComboFlyWeight(aOwner, aUseEnter);
  }
  /// <summary>
  /// Frees all four flyweights once; the Disposed_ flag makes repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    if (!Disposed_) {
      FFieldFlyWeight.Free();
      FToggleFlyWeight.Free();
      FSpeedFlyWeight.Free();
      FComboFlyWeight.Free();
      Disposed_ = true;
    }
  }
  // /*** Methods ***/
  public void Reset() {
    FFieldFlyWeight.Reset();
    FToggleFlyWeight.Reset();
    FSpeedFlyWeight.Reset();
    FComboFlyWeight.Reset();
  } // Reset
  public void SetParent(TWinControl aParent) {
    FFieldFlyWeight.Parent = aParent;
    FToggleFlyWeight.Parent = aParent;
    FSpeedFlyWeight.Parent = aParent;
    FComboFlyWeight.Parent = aParent;
  } // SetParent
  /// <summary>
  /// Only the field and combo flyweights take part in redraw requests; toggle and speed ones are
  /// not told.
  /// </summary>
  public void NeedToRedraw(TControl aCtrl) {
    FFieldFlyWeight.NeedToRedraw(aCtrl);
    FComboFlyWeight.NeedToRedraw(aCtrl);
  } // NeedToRedraw
  /// <summary>
  /// Returns null for any type not listed, so callers must check before casting.
  /// </summary>
  public object GetFlyWeight(CtlType.TFlyWeightType aType) { // GetFlyWeight
    object result;
    switch (aType) {
      case CtlType.TFlyWeightType.fwField:
        result = FFieldFlyWeight;
        break;
      case CtlType.TFlyWeightType.fwToggle:
        result = FToggleFlyWeight;
        break;
      case CtlType.TFlyWeightType.fwSpeed:
        result = FSpeedFlyWeight;
        break;
      case CtlType.TFlyWeightType.fwCombo:
        result = FComboFlyWeight;
        break;
      default:
        result = null;
        break;
    }
    return result;
  } // GetFlyWeight
  internal TFieldFlyWeight FFieldFlyWeight = null;
  internal TToggleFlyWeight FToggleFlyWeight = null;
  internal TSpeedFlyWeight FSpeedFlyWeight = null;
  internal TComboFlyWeight FComboFlyWeight = null;
  protected internal bool Disposed_ = false;
} // end TDelfViewFlyWeights

#if UNIT_REPEAT // repeat of Units/DelfViewFlyWeightsUnit.cs
static /* package private */ class Units {
  public static DelfViewFlyWeightsUnit s = new DelfViewFlyWeightsUnit();
  public class DelfViewFlyWeightsUnit : UnitProgram {
    public DelfViewFlyWeightsUnit() {
      { // initialization
        _Unit = this;
      } // unit initialization
    }
  }
}
#endif

} // namespace DelfViewFlyWeightsUnit
