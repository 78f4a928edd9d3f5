namespace DatePickerFormUnit {

using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using EvdeVel;
using ColorManagerUnit;

[Borland.Delphi.TUnitNameAttribute("DatePickerFormUnit")]
public partial class TDatePickerForm : TForm {
  /// <summary>
  /// Losing focus closes the popup as cancelled, so clicking elsewhere dismisses it.
  /// </summary>
  public void FormDeactivate(object Sender) {
    ModalResult = TModalResult.mrCancel;
  } // FormDeactivate
  public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
    switch (Key) {
      case Borland.Vcl.Units.Windows.VK_ESCAPE:
        ModalResult = TModalResult.mrCancel;
        break;
    }
  } // FormKeyDown
  /// <summary>
  /// The last mouse Y position is tracked from application messages so a click can be told apart by
  /// where it landed.
  /// </summary>
  public void AppMessage(ref tagMSG Msg, ref bool Handled) {
    TWMMouse Mouse;
    switch (Msg.message) {
      case Borland.Vcl.Units.Windows.WM_MOUSEMOVE:
        Mouse = new TWMMouse (new TMessage( Msg.message, Msg.wParam, Msg.lParam));
        fMouseY = Mouse.YPos;
        break;
    }
  } // AppMessage
  /// <summary>
  /// Clicks in the top 50 pixels, the month title and navigation area, only change the month;
  /// clicks below pick the date and close with OK.
  /// </summary>
  public void CalendarClick(object Sender) {
    if (fMouseY > 50) {
      fDateStr = SysUtils.DateToStr(Calendar.Date);
      ModalResult = TModalResult.mrOk;
    };
  } // CalendarClick
  public TMonthCalendar Calendar = null;
  internal int fMouseY = 0;
  internal string fDateStr = "";
  public void FormShow(object Sender) {
    TMonthCalColors Colors;
    TVIFVisualStyle VisualStyle;
    // On Windows 8 and later the calendar is widened to 226 pixels before the form is sized to fit
    // it.
    if (Win8orHigher()) {
      Calendar.Width = 226;
    };
    ClientWidth = Calendar.Width;
    ClientHeight = Calendar.Height;
    VisualStyle = TVifStyleManager.GetInstance(TVifStyleManager.MetaTVifStyleManager.Instance).VisualStyleMode;
    // Older visual styles get explicit calendar colours; modern styles keep the defaults.
    if (VisualStyle < TVIFVisualStyle.vvsModern) {
      Colors = Calendar.CalColors;
      Colors.BackColor = Graphics.clSilver;
      Colors.MonthBackColor = Graphics.clSilver;
      Colors.TextColor = Graphics.clBlack;
      Colors.TitleBackColor = TColorManager.GetInstance(TColorManager.MetaTColorManager.Instance).NjModernColor;
      Colors.TitleTextColor = Graphics.clWhite;
      Colors.TrailingTextColor = Graphics.clGray;
    };
  } // FormShow
  /// <summary>
  /// If the bottom edge would go below the screen, the form is moved up by its own height.
  /// </summary>
  internal void CalculatePosition() {
    TPoint P;
    P = ClientToScreen(ClientRect.BottomRight);
    if (P.Y > Borland.Vcl.Units.Forms.Screen.Height) {
      Top = Top - Height;
    };
  } // CalculatePosition
  public TDatePickerForm(Component AOwner) : base (AOwner) {
  }
  private static bool Win8orHigher() {
    bool result;
    _OSVERSIONINFO V = default(_OSVERSIONINFO);
    unsafe {
      // GetVersionEx needs the structure size filled in first or the call fails.
      V.dwOSVersionInfoSize = (uint)sizeof(_OSVERSIONINFO);
    };
    // Windows 8 reports NT version 6.2, so 6.2 or above, or any major version over 6, counts.
    result = Borland.Vcl.Units.Windows.GetVersionEx(ref V) && V.dwPlatformId == Borland.Vcl.Units.Windows.VER_PLATFORM_WIN32_NT && (V.dwMajorVersion == 6 && V.dwMinorVersion >= 2 || V.dwMajorVersion > 6);
    return result;
  } // Win8orHigher
} // end TDatePickerForm

#if UNIT_REPEAT // repeat of Units/DatePickerFormUnit.cs
static /* package private */ class Units {
  public static DatePickerFormUnit s = new DatePickerFormUnit();
  public class DatePickerFormUnit : UnitProgram {
    public DatePickerFormUnit() {
      { // initialization
        _Unit = this;
      } // unit initialization
    }
  }
}
#endif

} // namespace DatePickerFormUnit
