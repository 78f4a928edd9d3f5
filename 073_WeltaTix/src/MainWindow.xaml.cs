using AuditBasicUnit;
using DevExpress.Xpf.Docking;
using Cyvevia.Kernel.VclFormsWpfIntegration;
using MvNavigationTreeUnit;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using WeltaTix.ViewModel;
using WeltaTix.Commands;
using System.Windows.Threading;
using AuditPrint_FormToReport;
using WeltaTix.Classes;
using WeltaTix.Dialogs;
using ImportControlModelUnit;
using DataModelTypes;
using MailManagerUnit;
using WpViewFactoryUnit;
using ExternalDocumentUnit;
using AppConnectionManagerUnit;
using System.ComponentModel;
using System.Windows.Threading;

namespace WeltaTix
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        


        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a new document through the application object.
        /// </summary>
        private void OnNew(object sender, ExecutedRoutedEventArgs e)
        {
            App.auditApp.NewAppDocument();
        }
        

        #region Status updating with menu item changes

        // Common menu item handler for the MenuItem.MouseEnter event.

        public void OnStatusUpdate(object sender, RoutedEventArgs e)
        {
            // If the sender is a MenuItem
            if (sender is MenuItem)
            {
                // If the Command is a BaseCommand
                if ((sender as MenuItem).Command is BaseCommand)
                {
                    // Write the CommandDescription property to the HintText
                    // property displayed in the MainWindow.xaml.
                    (DataContext as WeltaTix.ViewModel.MainViewModel).HintText = ((sender as MenuItem).Command as BaseCommand).CommandDesecription;
                }

            }
        }

        /// <summary>
        /// The tooltip is set from the command description each time it opens, so it always shows
        /// the current text.
        /// </summary>
        public void OnToolTipOpening(object sender, ToolTipEventArgs e)
        {
            if (sender as FrameworkElement == null) return;
            // If the sender is a Button
            if (sender is Button)
            {

                // If the Command is a BaseCommand
                if ((sender as Button).Command is BaseCommand)
                {
                    // Write the CommandDescription property to the Button.ToolTip

                    (sender as Button).ToolTip = ((sender as Button).Command as BaseCommand).CommandDesecription;
                    // Write the CommandDescription property to the HintText
                    // property displayed in the MainWindow.xaml.
                    (DataContext as WeltaTix.ViewModel.MainViewModel).HintText = ((sender as Button).Command as BaseCommand).CommandDesecription;
                }
            }
        }

        // Common menu item handler for the MenuItem.MouseLeave event.
        public void OnStatusReset(object sender, RoutedEventArgs e)
        {
            // If the sender is a MenuItem or a Button
            if (sender is MenuItem || sender is Button)
            {
                // Clear the HintText property.
                (DataContext as WeltaTix.ViewModel.MainViewModel).HintText = "";
            }
        }

        /// <summary>
        /// Puts back the placeholder text when the box is left empty or holds only whitespace.
        /// </summary>
        private void searchTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // If the sender is a TextBox
            if (sender is TextBox)
            {
                // If the trimmed result of TextBox.Text is an empty string
                if ((sender as TextBox).Text.Trim() == String.Empty)
                {
                    // Set TextBox.Text to the value of the Properties.Resources.MainView_Search_Default_Text property.
                    (sender as TextBox).Text = Properties.Resources.MainView_Search_Default_Text;
                }

            }
        }

        /// <summary>
        /// Clears the placeholder on focus, so it is never treated as search input. Text the user
        /// typed themselves stays in place.
        /// </summary>
        private void searchTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // If the sender is a TextBox
            if (sender is TextBox)
            {
                // If the trimmed result of TextBox.Text is equal to the value of the
                // Properties.Resources.MainView_Search_Default_Text property.
                if ((sender as TextBox).Text.Trim() == Properties.Resources.MainView_Search_Default_Text)
                {
                    // Set TextBox.Text to an empty string
                    (sender as TextBox).Text = String.Empty;
                }
            }
        }
        #endregion 

        /// <summary>
        /// Cancels closing while OkToDeleteAll returns false, so the window stays open until the
        /// app agrees to release everything.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!App.auditApp.OkToDeleteAll () )
              e.Cancel = true;
        }

        /// <summary>
        /// The hook can only be added here because the HwndSource exists only after
        /// SourceInitialized.
        /// </summary>
        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;

            // Add global message hook
            if (source != null) source.AddHook(WndProc);
        }

        private const int WM_ENTERSIZEMOVE = 0x0231;        // https://msdn.microsoft.com/en-us/library/windows/desktop/ms632591(v=vs.85).aspx
        private const int WM_EXITSIZEMOVE = 0x0232;
        /// <summary>
        /// Wraps a Delphi view's interactive resize or move between start and end flicker fixes.
        /// The hook never marks a message handled and always returns zero, so WPF still processes
        /// every message.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            if ( msg == WM_ENTERSIZEMOVE )       // WM_ENTERSIZEMOVE
            {
                // Assumes MainForm and its ViewManager exist whenever the window receives these
                // messages.
                if ( App.auditApp.MainForm.ViewManager.GetIsDelphiView())
                {
                    var winControl = App.auditApp.MainForm.ViewManager.GetView().GetInstance() as Borland.Vcl.TWinControl;
                    if ( winControl != null )
                    {
                        TAuditBasic.RisizeStart_FlickerFix(winControl);
                    }
                }
            }
            else if ( msg == WM_EXITSIZEMOVE )   // WM_EXITSIZEMOVE
            {
                if ( App.auditApp.MainForm.ViewManager.GetIsDelphiView())
                {
                    var winControl = App.auditApp.MainForm.ViewManager.GetView().GetInstance() as Borland.Vcl.TWinControl;
                    if ( winControl != null )
                    {
                        TAuditBasic.RisizeEnd_FlickerFix(App.auditApp.MainForm.ViewManager.GetView().GetInstance() as Borland.Vcl.TWinControl);
                    }
                }
            }
            return IntPtr.Zero;
        }

        //Tangentbordshantering

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //Tangentbordshantering
            if (this.DataContext != null && this.DataContext is WeltaTix.ViewModel.MainViewModel)
            {
                // Ctrl+Page Down and Ctrl+Page Up are marked handled even when the command cannot
                // execute, so focused controls never receive them.
                var vm = this.DataContext as WeltaTix.ViewModel.MainViewModel;
                // Hantera Ctrl-PgUp/PgDn
                if (e.Key == Key.Next && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)))
                {
                    // Ctrl-Page Down pressed
                    if (vm.PerformPageDownCommand.CanExecute(null))
                        vm.PerformPageDownCommand.Execute(null);
                    //Markera events som ska betraktas som behandlade
                    e.Handled = true;
                }

                // Hantera Ctrl-PgUp/PgDn
                if (e.Key == Key.Prior && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)))
                {
                    // Ctrl-Page Up pressed
                    if (vm.PerformPageUpCommand.CanExecute(null))
                        vm.PerformPageUpCommand.Execute(null);
                    //Markera events som ska betraktas som behandlade
                    e.Handled = true;
                }
            }
        }
        //Tangentbordshantering

        private void toolBarTray_MouseLeave(object sender, MouseEventArgs e)
        {
            // The hint is cleared only while a storage unit is active.
            if (App.auditApp.ActiveStorageUnit != null )
                (DataContext as WeltaTix.ViewModel.MainViewModel).HintText = "";
        }
    }
}
