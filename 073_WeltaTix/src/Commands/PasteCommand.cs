/*
 * Sends Paste to the UI layer that holds input, in the same order InsertCommand uses. A focused
 * WPF element gets ApplicationCommands.Paste, and a focused VCL host makes the active VCL control
 * receive WM_PASTE. With no focus, the active view decides, and DocGen views have their own
 * branch. CanExecute follows a similar order and checks whether the target can be written to.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using Borland.Vcl;
using Borland.Vcl.Units;
using DocGenViewUnit;
using Cyvevia.Kernel.VclFormsWpfIntegration;
using WeltaTix.Classes;
using WpTextControlView;

namespace WeltaTix.Commands
{
    internal class PasteCommand : BaseCommand
    {
        /// <summary>
        /// This is the standard Win32 paste message. The control pastes from the clipboard into
        /// itself, so wParam and lParam stay zero.
        /// </summary>
        private const int WM_PASTE = 0x302;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        public PasteCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{F58A2DC2-A67D-4F4C-8D5E-4413026749E4}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> PasteCommand");
            LogFunctionCount.Add("{EDBAA8D6-71A4-4392-A188-D82D7E8AA775}");

            var focusedControl = Keyboard.FocusedElement as UIElement;
            // The first two branches cover every focused UIElement, so the view-based branches run
            // only when no UIElement has focus.
            if (focusedControl != null && !(focusedControl is VclFormsHost))
            {
                ApplicationCommands.Paste.Execute(null, focusedControl);
            }
            else if (focusedControl != null && focusedControl is VclFormsHost)
            {
                var control = Borland.Vcl.Units.Forms.Screen.ActiveControl;
                if (control != null)
                {
                    SendMessage(control.Handle, WM_PASTE, IntPtr.Zero, IntPtr.Zero);
                }
            }
            else if (ActiveView() is WpUserControl)
            {
                (ActiveView() as WpUserControl).WpCommands.Paste();
            }
            else if (WpCommandHelper.DocGenIsActive(ActiveView()))
            {
                (ActiveView() as TDocGenView).Commands.Paste();
            }
            else if (IsDelphiView())
            {
                // Delphi views take the same WM_PASTE path as a focused VCL host; when no VCL
                // control is active, nothing is sent.
                var control = Borland.Vcl.Units.Forms.Screen.ActiveControl;
                if (control != null)
                {
                    SendMessage(control.Handle, WM_PASTE, IntPtr.Zero, IntPtr.Zero);
                }
            }
            else
            {
                // Reached only when nothing has focus and none of the view branches applies.
                ApplicationCommands.Paste.Execute(null, Application.Current.MainWindow);
            }

            Log.Msg("{5DBE91C5-3CE3-45FF-BA9B-B35740111017}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "PasteCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            // The first matching branch sets the result; when none matches, it stays false.
            var result = false;
            var focusedControl = Keyboard.FocusedElement as UIElement;
            // With no active view, paste is disabled even when a WPF element has focus.
            if (ActiveView() == null)
            {
                result = false;
            }
            else if (focusedControl != null && !(focusedControl is VclFormsHost))
            {
                // A focused WPF element enables paste without any read-only check.
                result = true;
            }
            else if (ActiveView() != null && ActiveView() is WpUserControl)
            {
                // WP views allow paste only when their commands are not read-only.
                result = !(ActiveView() as WpUserControl).WpCommands.ReadOnly;
            }
            else if (ActiveView() != null && IsDelphiView())
            {
                // A non-writable active VCL control disables paste here.
                result = AuditBasicUnit.TAuditBasic.CheckActiveControlWritable();
            }
            
            return result;
        }
    }
}
