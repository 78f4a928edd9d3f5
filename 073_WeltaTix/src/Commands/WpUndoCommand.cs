/*
 * Routes an undo request to whatever currently holds the input: a focused WPF element, the active
 * Wp text control view, an active Delphi VCL control, or, when none of these applies, the main
 * window. The choice starts from Keyboard.FocusedElement and turns to ActiveView() only when no
 * WPF element has focus.
 */
using System; 
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input; 
using Borland.Vcl;
using Borland.Vcl.Units;
using WeltaTix.Classes;
using WpTextControlView; 
using LogNetUnit;
 
namespace WeltaTix.Commands
{
    class WpUndoCommand : BaseCommand
    {
        /// <summary>
        /// The Win32 WM_UNDO window message, sent through SendMessage to the handle of the active
        /// VCL control.
        /// </summary>
        const int WM_UNDO = 0x0304;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
        public WpUndoCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{EE9FE4F2-787F-45B1-8F84-1FD254C2E613}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpUndoCommand");
            Classes.LogFunctionCount.Add("{C1A8ED4F-1629-4940-B003-75A097F58DC6}");
            UIElement element = Keyboard.FocusedElement as UIElement;
            // A focused VclFormsHost is handled like having no WPF focus, because undo then goes
            // to the VCL control rather than to a WPF element.
            if (element == null || (element is Cyvevia.Kernel.VclFormsWpfIntegration.VclFormsHost)) 
            {
                //if Delphi
                if (element is Cyvevia.Kernel.VclFormsWpfIntegration.VclFormsHost)
                {
                    TWinControl winControl = Forms.Screen.ActiveControl;
                    if (winControl != null)
                    {
                        // use Delphi Undo
                        SendMessage(winControl.Handle, WM_UNDO, IntPtr.Zero, IntPtr.Zero);
                    }
                }
                // firstly when active window is WpView
                else if (ActiveView() is WpUserControl)
                {
                    (ActiveView() as WpUserControl).WpCommands.Undo();
                }
                //if Delphi view/dialog active
                else if (IsDelphiView())
                {
                    TWinControl winControl = Forms.Screen.ActiveControl;
                    if (winControl != null)
                    {
                        // use Delphi Undo
                        SendMessage(winControl.Handle, WM_UNDO, IntPtr.Zero, IntPtr.Zero);
                    }
                }
                else
                {
                    // General solution when nothing could be resolved
                    ApplicationCommands.Undo.Execute(null, Application.Current.MainWindow);
                }
            }
            else // WPF-Control is focused
            {
                // A focused WPF element receives the routed Undo command directly, so its own undo
                // handling applies.
                ApplicationCommands.Undo.Execute(null, element);
            }
            Classes.Log.Msg("{8C68DC7F-B989-493E-9EE4-F187A024ABD4}", TLogLevel.llNormal, TLogType.ltInfo, "WpUndoCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            // Enabled whenever ActiveView() returns a view of any kind; the undo target is chosen
            // only in Execute.
            return (!(ActiveView() is null));
        }
    }

}
