// UIHelpMethodsUnit: the window helpers that the folder browser (TBrowseFolder) calls (TUIHelpMethods) and the unit
// class that ShowPathUnit initialises.
namespace UIHelpMethodsUnit
{
  public static class TUIHelpMethods
  {
    public enum TScreenTarget { ActiveScreen, PrimaryScreen }
    public enum TScreenRectFlag { srfWhole }
    /// <summary>The bounds of the monitor the window is on (the Delf view keeps its forms inside them).</summary>
    public static void GetScreenRect(TScreenRectFlag Flag, ref Borland.Vcl.TRect R, System.IntPtr Wnd)
    {
      var m = Borland.Vcl.Units.Forms.Screen.MonitorFromWindow(Wnd);
      R = Borland.Vcl.Units.Types.Rect(m.Left, m.Top, m.Left + m.Width, m.Top + m.Height);
    }
    /// <summary>Centres the window on the monitor of the reference window (or the primary monitor).</summary>
    public static void CenterAndMoveWindow(TScreenTarget Target, System.IntPtr Wnd, System.IntPtr RefWnd)
    {
      Borland.Vcl.TRect r;
      if (Borland.Vcl.Units.Windows.GetWindowRect(Wnd, out r) == (Borland.Delphi.LongBool)0) return;
      var scr = Borland.Vcl.Units.Forms.Screen;
      var m = Target == TScreenTarget.ActiveScreen ? scr.MonitorFromWindow(RefWnd) : scr.PrimaryMonitor;
      int w = r.Right - r.Left, h = r.Bottom - r.Top;
      Borland.Vcl.Units.Windows.MoveWindow(Wnd, m.Left + (m.Width - w) / 2, m.Top + (m.Height - h) / 2, w, h, (Borland.Delphi.LongBool)1);
    }
  }
  namespace Units { public sealed class UIHelpMethodsUnit { } }
}
