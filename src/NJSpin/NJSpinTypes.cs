// 015 NJSpin (the product's own spin unit): the spin types its unit class names and the first commit does not declare.
namespace Borland.Vcl
{
  public enum TNumGlyphs { One = 1, Two, Three, Four }
  [System.Flags] public enum TTimeBtnState { tbFocusRect = 1, tbAllowTimer = 2 }
  public class TTimerSpeedButton : TSpeedButton { public TTimerSpeedButton(System.ComponentModel.Component AOwner) : base(AOwner) { } public TTimeBtnState TimeBtnState; }
}
