// Stand-in for the FlatStyle component library's flat controls (TFlatButton, TFlatMemo, TFlatComboBox), whose
// unit classes 004 carries but whose control classes are not in the repository. Plain controls: they keep
// their properties; nothing is drawn.
using Borland.Vcl;
namespace TFlatButtonUnit
{
  public class TFlatButton : TButton
  {
    public TFlatButton(System.ComponentModel.Component AOwner) : base(AOwner) { }
    protected internal TButtonState FState; protected internal bool MouseOver; public TCanvas Canvas = new TCanvas();
    public TColor ColorFocused, ColorDown, ColorBorder, ColorHighLight, ColorShadow;
    public virtual void IdleUpdates() { }
    protected internal virtual void Paint() { }
    protected internal virtual void FocusChanged(TWinControl NewFocusControl) { }
  }
}
namespace TFlatMemoUnit
{
  public class TFlatMemo : TMemo
  {
    public TFlatMemo(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public bool Flat { get; set; }
    public TColor ColorBorder { get; set; }
    public TColor ColorFocused { get; set; }
    public TColor ColorFlat { get; set; }
    public TColor EnabledFillColor { get; set; }
    public TColor DisabledFillColor { get; set; }
  }
}
namespace TFlatComboBoxUnit
{
  public class TFlatComboBox : TComboBox
  {
    public TFlatComboBox(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public TColor ColorArrow, ColorArrowBackground, ColorBorder;
  }
}
