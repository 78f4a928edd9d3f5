/*
 * Sends a delete to whatever holds the input. A focused WPF element gets
 * ApplicationCommands.Delete. A focused VclFormsHost or a Delphi view gets a simulated Delete key
 * press on the active VCL control. A word-processor view uses its own Delete, and otherwise the
 * main window gets ApplicationCommands.Delete.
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
  using AuditStorageUnit;
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using BaseAppStorageUnit;
  using AuditBasicUnit;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;
  using WpTextControlView;
  using DocGenViewUnit;


  internal class DeleteCommand : BaseCommand {
    public DeleteCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{C0D4E3DF-1167-4B3D-9E2F-75C9965BAB74}", TLogLevel.llNormal, TLogType.ltInfo, "=> DeleteCommand");
      LogFunctionCount.Add("{5A02168F-A831-4A23-8CC3-9ED9536EF0E6}");

      UIElement focusedElement = Keyboard.FocusedElement as UIElement;
      if ((focusedElement != null) && (!(focusedElement is VclFormsHost))) {
        ApplicationCommands.Delete.Execute(null, focusedElement);
      } else {
        // 256 and 46 are the Win32 WM_KEYDOWN message and the VK_DELETE virtual-key code. Only the
        // key-down is sent, with lParam zero.
        const int WM_KEYDOWN = 256;
        const int VK_DELETE = 46;
        if ((focusedElement != null) && (focusedElement is VclFormsHost)) {
          TWinControl activeControl = Forms.Screen.ActiveControl;
          if (activeControl != null) {
            // The control handles this as a Delete key press at its current position or selection.
            SendMessage(activeControl.Handle, WM_KEYDOWN, (IntPtr)VK_DELETE, IntPtr.Zero);
          }
        }
        else if (ActiveView() is WpUserControl) {
          (ActiveView() as WpUserControl).WpCommands.Delete();
        } else if (IsDelphiView()) {
          TWinControl activeControl = Forms.Screen.ActiveControl;
          if (activeControl != null) {
            SendMessage(activeControl.Handle, WM_KEYDOWN, (IntPtr)VK_DELETE, IntPtr.Zero);
          }
        }
        else {
          // Fallback when neither the focused element nor the view type matched.
          ApplicationCommands.Delete.Execute(null, Application.Current.MainWindow);
        }
      }

      Log.Msg("{7B7DE3D9-EBA4-42D2-A3EE-A0D07DA5E419}", TLogLevel.llNormal, TLogType.ltInfo, "DeleteCommand =>");
    }

    public override bool CanExecute(object parameter) {
      // Ignores focus and read-only state, so any active view with the start page hidden enables
      // the command.
      return (ActiveView() != null) && (!(AuditAppUnit.NewMainForm.ShowStartPage));
    }
    /// <summary>
    /// Win32 SendMessage, which returns only after the target window has processed the message.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
  }
}
