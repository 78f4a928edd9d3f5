/*
 * Shows a word-processor model in a modal audit window, or renders it invisibly to a list of EMF
 * page strings. ShowDlg builds an AuditWpViewModel whose ViewManager displays the model. It then
 * waits for the modal window to close and writes view edits back to the model unless the options
 * are read-only. GetWpPagesAsEmf instead drives an off-screen AuditWpHiddenWindow and reads the
 * pages from its view. The view model exposes print and close commands for the window's bindings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Cyvevia;
using WeltaTix.Controls;
using WeltaTix.Commands;

namespace WeltaTix.Dialogs.WpDialogs
{
    class AuditWpDlg : AuditWpRoutinesUnit.IWpDlg
    {
        public void ShowDlg(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, WordProcessorModelUnit.TWordProcessorModel WpModel)
        {
            AuditWpWindow dlg = new AuditWpWindow();
            dlg.DataContext = new AuditWpViewModel();
            WordProcessorViewOptionsUnit.TWordProcessorViewOptions options = new WordProcessorViewOptionsUnit.TWordProcessorViewOptions();
            (dlg.DataContext as AuditWpViewModel).ViewManager.ShowView(WpModel, options);
            if (WpModel != null)
                (dlg.DataContext as AuditWpViewModel).DialogTitle = WpModel.Title;
            dlg.Owner = App.Current.MainWindow;
            dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dlg.ShowDialog();
            // This runs after ShowDialog returns, so edits made while the window was open are
            // copied into WpModel only when the view options were not read-only.
            if (!options.ReadOnly)
                (dlg.DataContext as AuditWpViewModel).ViewManager.View.SaveDataToModel();
        }

        public List<string> GetWpPagesAsEmf(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, WordProcessorModelUnit.TWordProcessorModel WpModel)
        {
            WordProcessorViewOptionsUnit.TWordProcessorViewOptions options = new WordProcessorViewOptionsUnit.TWordProcessorViewOptions();
            options.Hidden = true;
            AuditWpHiddenWindow dlg = new AuditWpHiddenWindow();
            // Places the hidden window off-screen at -1000,-1000, so nothing appears on the
            // desktop even while it is shown modally.
            dlg.Left = -1000;
            dlg.Top = -1000;
            dlg.viewManager.ShowView(WpModel, options);
            // AuditWpHiddenWindow calls Close from its viewManager_Loaded handler, so this modal
            // call returns once the view has loaded. The pages are then read from the view, or
            // null is returned if no view was created.
            dlg.ShowDialog();
            if (dlg.viewManager.View != null)
                return (dlg.viewManager.View as WpTextControlView.WpUserControl).EmfList;
            return null;
        }
    }

    class AuditWpViewModel
    {
        ViewManager viewManager;
        private string dialogTitle = "";
        ICommand printCommand;
        ICommand closeCommand;

        public AuditWpViewModel()
        {
            viewManager = new ViewManager();
            printCommand = new DelegateCommand(Print);
            closeCommand = new DelegateCommand(CloseDialog);
        }

        /// <summary>
        /// Saves the text control's file first, then sends the view's model to the application's
        /// report printing with the print behaviour.
        /// </summary>
        public void Print()
        {
            (ViewManager.View as WpTextControlView.WpUserControl).SaveFile();
            App.auditApp.Reports.Print(App.auditApp.ActiveStorageUnit, ViewManager.Model as WordProcessorModelUnit.TWordProcessorModel, CyveviaSystemTypes.TReportBehaviour.brPrint, 1);
        }

        public void CloseDialog()
        {
        }

        public ViewManager ViewManager
        {
            get { return viewManager; }
        }

        public ICommand PrintCommand
        {
            get { return printCommand; }
        }
        public ICommand CloseCommand
        {
            get { return closeCommand; }
        }

        public string DialogTitle
        {
            get { return dialogTitle; }
            set
            {
                if (dialogTitle != value)
                {
                    dialogTitle = value;
                }
            }
        }

    }
}
