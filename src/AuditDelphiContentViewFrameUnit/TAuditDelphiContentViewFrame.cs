// AuditDelphiContentViewFrameUnit (001): CheckFocus, FindScrollTarget's nested test: the focus has moved since the last wheel
// scroll (the active control's handle is no longer the one stored with it), so the stored control is not scrolled again.
namespace AuditDelphiContentViewFrameUnit
{
  partial class TAuditDelphiContentViewFrame
  {
    private static bool CheckFocus(TAuditDelphiContentViewFrame Self)
    {
      Borland.Vcl.TWinControl C = Borland.Vcl.Units.Forms.Screen.ActiveControl;
      return (C == null ? System.IntPtr.Zero : C.Handle) != Self.FLastScrolledControl.ActiveHandle;
    }
  }
}
