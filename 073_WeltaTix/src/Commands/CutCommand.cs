/*
 * Routes a cut action to whatever holds the input. A focused WPF element gets
 * ApplicationCommands.Cut. A focused VclFormsHost or a Delphi view gets a WM_CUT message sent to
 * the active VCL control. Word-processor and document-generator views use their own Cut, and
 * otherwise the main window gets ApplicationCommands.Cut.
 */
namespace WeltaTix.Commands {
  using System;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Windows.Input;
  using LogNetUnit;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Cyvevia.Kernel.VclFormsWpfIntegration;
  using WpTextControlView;
  using DocGenViewUnit;
  using AuditStorageUnit;
  using AuditAppUnit;
  using BaseAppStorageUnit;
  using AuditBasicUnit;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class CutCommand : BaseCommand {
    public CutCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{94E7E3B7-78EA-461A-9568-E8D452B3C654}", TLogLevel.llNormal, TLogType.ltInfo, "=> CutCommand");
      LogFunctionCount.Add("{49395072-060D-4CA5-A39D-7DBEAB137E4B}");

      UIElement focusedElement = Keyboard.FocusedElement as UIElement;
      
      // A focused VclFormsHost is excluded here and handled below with a window message to the
      // control inside it.
      if ((focusedElement != null) && (!(focusedElement is VclFormsHost))) {
        ApplicationCommands.Cut.Execute(null, focusedElement);
      }
      else {
        if ((focusedElement != null) && (focusedElement is VclFormsHost)) {
          TWinControl activeControl = Forms.Screen.ActiveControl;
          if (activeControl != null) {
            // WM_CUT makes the receiving control cut its selection as if the user had.
            SendMessage(activeControl.Handle, WM_CUT, IntPtr.Zero, IntPtr.Zero);
          }
        } else if (ActiveView() is WpUserControl) {
          (ActiveView() as WpUserControl).WpCommands.Cut();
        } else if (WpCommandHelper.DocGenIsActive(ActiveView())) {
          (ActiveView() as TDocGenView).Commands.Cut();
        } else if (IsDelphiView()) {
          TWinControl activeControl = Forms.Screen.ActiveControl;
          if (activeControl != null) {
            SendMessage(activeControl.Handle, WM_CUT, IntPtr.Zero, IntPtr.Zero);
          }
        }
        else {
          // Fallback when no focused element or known view type applies.
          ApplicationCommands.Cut.Execute(null, Application.Current.MainWindow);
        }
      }

      Log.Msg("{EEEE16F0-1F4F-4929-A40F-1993A8A96706}", TLogLevel.llNormal, TLogType.ltInfo, "CutCommand =>");
    }

    /// <summary>
    /// Order matters. Without an active view the command is disabled even if a WPF element has
    /// focus. A focused WPF element then enables it outright, a word-processor view needs to be
    /// writable, and a Delphi view needs a writable active control. Any other case stays false.
    /// </summary>
    public override bool CanExecute(object parameter) {
      bool res = false;
      UIElement focusedElement = Keyboard.FocusedElement as UIElement;

      if (ActiveView() == null) {
        res = false;
      }
      else if ((focusedElement != null) && (!(focusedElement is VclFormsHost))) {
        res = true;
      }
      else if ((ActiveView() != null) && (ActiveView() is WpUserControl)) {
        res = !(ActiveView() as WpUserControl).WpCommands.ReadOnly;
      }
      else if ((ActiveView() != null) && IsDelphiView() && TAuditBasic.CheckActiveControlWritable()) {
        res = true;
      }
      return res;
    }

    /// <summary>
    /// 0x0300 is the Win32 WM_CUT message code.
    /// </summary>
    const int WM_CUT = 0x0300;

    /// <summary>
    /// Win32 SendMessage, which returns only after the target window has processed the message.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
  }
}
