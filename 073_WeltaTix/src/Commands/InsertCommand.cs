/*
 * Sends the Insert action to whichever UI layer holds input. A focused WPF element gets the
 * ToggleInsert editing command. A focused VCL host makes the active VCL control receive a raw
 * Insert key-down through user32 SendMessage. With no keyboard focus the active view decides, and
 * the main window is the final fallback. The command is available while a view is active and the
 * start page is hidden.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using AuditAppUnit;
using AuditAppUnit.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Cyvevia.Kernel.VclFormsWpfIntegration;
using WeltaTix.Classes;
using WpTextControlView;

namespace WeltaTix.Commands
{
    internal class InsertCommand : BaseCommand
    {
        /// <summary>
        /// These are standard Win32 codes. SendMessage delivers them synchronously to the window
        /// handle of the VCL control.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int VK_INSERT  = 0x2D; /* INS key */

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static  extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        public InsertCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{C6880968-C8A1-4D97-BF7A-6DAA8B2E3533}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> InsertCommand");
            LogFunctionCount.Add("{1255829D-0137-42B0-A9B1-364E6FF0984D}");

            var focusedControl = Keyboard.FocusedElement as UIElement;
            // The branches are tested in order. The first two cover every focused UIElement, so
            // the view-based branches below run only when Keyboard.FocusedElement is null or not a
            // UIElement.
            if (focusedControl != null && !(focusedControl is VclFormsHost))
            {
                EditingCommands.ToggleInsert.Execute(null, focusedControl);
            }
            else if (focusedControl != null && focusedControl is VclFormsHost)
            {
                // Screen.ActiveControl is the VCL control that holds focus inside the host; when
                // it is null, no key is sent.
                var control = Borland.Vcl.Units.Forms.Screen.ActiveControl;
                if (control != null)
                {
                    SendMessage(control.Handle, WM_KEYDOWN, (IntPtr) VK_INSERT, IntPtr.Zero);
                }
            }
            else if (ActiveView() is WpUserControl)
            {
                (ActiveView() as WpUserControl).WpCommands.Insert();
            }
            else if (IsDelphiView())
            {
                var control = Borland.Vcl.Units.Forms.Screen.ActiveControl;
                if (control != null)
                {
                    SendMessage(control.Handle, WM_KEYDOWN, (IntPtr) VK_INSERT, IntPtr.Zero);
                }
            }
            else
            {
                // Reached only when nothing has focus and the active view is neither a
                // WpUserControl nor a Delphi view.
                EditingCommands.ToggleInsert.Execute(null, Application.Current.MainWindow);
            }
            Log.Msg("{FF8D5708-39A5-4136-916A-3952E4503039}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "InsertCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return ActiveView() != null
                   && !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ShowStartPage;
        }
    }
}
