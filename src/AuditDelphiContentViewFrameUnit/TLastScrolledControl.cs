// AuditDelphiContentViewFrameUnit (001): the record of the control the mouse wheel last scrolled, which the view frame keeps
// so the next wheel turn near the same screen point scrolls that control again (declared nowhere in the first commit).
namespace AuditDelphiContentViewFrameUnit
{
  internal struct TLastScrolledControl
  {
    public bool InUse;
    public System.IntPtr ControlHandle, ActiveHandle;
    public Borland.Vcl.TPoint ScreenPos;
  }
}
