/*
 * Routes a copy request to whichever UI layer holds keyboard focus. A focused WPF element receives
 * the routed ApplicationCommands.Copy. A focused VclFormsHost, or a Delphi view, instead has a
 * Win32 WM_COPY message sent to the active VCL control. When focus is on no UIElement, the active
 * view decides: a WpUserControl or a document generator view copies through its own command
 * object, and anything else falls back to routing the copy to the main window. The command is
 * enabled whenever any view is active.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using Borland.Vcl.Units;
using DocGenViewUnit;
using LogNetUnit;
using WpTextControlView;

namespace WeltaTix.Commands
{
    internal class CopyCommand : BaseCommand
    {
        /// <summary>
        /// Win32 message number for copy, sent straight to a native control handle and not routed
        /// through WPF.
        /// </summary>
        private const int WM_COPY = 0x0301;
        
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd,
                 int wMsg, IntPtr wParam, IntPtr lParam);

        public CopyCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{D17A25DA-81A8-4178-827B-C4C06D886380}", TLogLevel.llFull, TLogType.ltInfo, "=> CopyCommand");
            LogFunctionCount.Add("{A0AB30CF-8C70-4989-A80E-03253DC47F8D}");
            // The VclFormsHost test matters because the host is itself a UIElement. Without the
            // exclusion, the WPF routed command would go to the host and not to the VCL control
            // inside it.
            if (Keyboard.FocusedElement is UIElement &&
                !(Keyboard.FocusedElement is Cyvevia.Kernel.VclFormsWpfIntegration.VclFormsHost))
            {
                ApplicationCommands.Copy.Execute(null, Keyboard.FocusedElement);
            }
            else if (Keyboard.FocusedElement is UIElement &&
                     (Keyboard.FocusedElement is Cyvevia.Kernel.VclFormsWpfIntegration.VclFormsHost))
            {
                TWinControl ctrl = Forms.Screen.ActiveControl;
                // With no active VCL control no message is sent, and the copy silently does
                // nothing.
                if (ctrl != null)
                {
                    SendMessage(ctrl.Handle, WM_COPY, IntPtr.Zero, IntPtr.Zero);
                }
            }
            else if (ActiveView() is WpUserControl)
            {
                (ActiveView() as WpUserControl).WpCommands.Copy();
            }
            else if (WpCommandHelper.DocGenIsActive(ActiveView()))
            {
                (ActiveView() as TDocGenView).Commands.Copy();
            }
            else if (IsDelphiView())
            {
                TWinControl ctrl = Forms.Screen.ActiveControl;
                if (ctrl != null)
                {
                    SendMessage(ctrl.Handle, WM_COPY, IntPtr.Zero, IntPtr.Zero);
                }
            }
            else
            {
                ApplicationCommands.Copy.Execute(null, Application.Current.MainWindow);
            }
            Log.Msg("{33B945C8-6631-4425-B3F3-2215B7A456A8}", TLogLevel.llFull, TLogType.ltInfo, "CopyCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return !(ActiveView() == null);
        }
    }
}
