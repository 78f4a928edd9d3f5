/*
 * View model behind the template catalogue dialog. On construction it reads the templates folder
 * from TOptions and fills List with that folder's "*.rem" files through
 * AuditTemplateFile.GetFileList. Five DelegateCommands route to Print, Delete, Browse, ChangeText
 * and ShowHelp. Delete and ChangeText are enabled only while selectedIndex is not negative. Browse
 * swaps in a new folder and a new list, and the SelectedIndex setter keeps fileName in step with
 * the selection. After the window closes, AuditTemplateFileCatalogueDlg.Execute reads Path and
 * FileName from this object.
 */
using System;
using System.IO;
using System.Windows.Interop;
using System.Windows.Forms;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Microsoft.VisualBasic;
using WeltaTix.ViewModel;
using WeltaTix.Commands;
using OptionsUnit;
using QueryGuideUtils;
using StorageTypes;
using AlreVia;
using ReportTypesUnit;
using AuditBasicUnit;
using ReportGeneratorManagerUnit;
using DataProviderInterfaceUnit;
using DataProviderUnit;
using HelpSystemUnit;

namespace WeltaTix.Dialogs.AuditTemplateFileCatalogueDlg
{
    class AuditTemplateFileCatalogueViewModel : ViewModelBase
    {
        #region Member variables
        private ICommand printCommand;
        private ICommand deleteCommand;
        private ICommand browseCommand;
        private ICommand changeTextCommand;
        private ICommand helpCommand;

        private ObservableCollection<AuditTemplateFile> list = new ObservableCollection<AuditTemplateFile>();
        /// <summary>
        /// -1 means no row is selected; CanDelete, CanChangeText and the action methods all test
        /// against it.
        /// </summary>
        private int selectedIndex = -1;
        private string path = "";
        /// <summary>
        /// Changed only by the SelectedIndex setter.
        /// </summary>
        private string fileName = "";

        #endregion


        #region Construction and destruction
        public AuditTemplateFileCatalogueViewModel()
        {
            printCommand = new DelegateCommand(Print);
            deleteCommand = new DelegateCommand(Delete, CanDelete);
            browseCommand = new DelegateCommand(Browse);
            changeTextCommand = new DelegateCommand(ChangeText, CanChangeText);
            helpCommand = new DelegateCommand(ShowHelp);

            // The folder is read once here, and the list built from it replaces the empty
            // collection created by the field initializer.
            path = TOptions.GetInstance().GetTemplatesPath(true);

            // Read all templates in a folder.
            list = AuditTemplateFile.GetFileList(path, "*.rem");
        }
        #endregion

        #region Public functions
        public void Print()
        {
            WeltaTix.Classes.LogFunctionCount.Add("{E24D5B4F-87D0-4554-995E-EEB15D6FB8B5}");

            IDataProvider lDataProvider = new TDataProvider();
            // The report keeps a reference to this same collection and this path.
            AuditTemplateFileCatalogueReport report = new AuditTemplateFileCatalogueReport(lDataProvider, list, path);
            report.DefaultUserLeftMargin = 10;
            TReportGeneratorManager.GetInstance().Preview(report);
        }

        public void Delete()
        {
            WeltaTix.Classes.LogFunctionCount.Add("{0EA40A60-853C-4724-BFC4-8392ABA4F706}");

            // Guard for a call made while nothing is selected.
            if (selectedIndex >= 0)
                list.RemoveAt(selectedIndex);
        }

        public bool CanDelete()
        {
            return selectedIndex >= 0;
        }

        public void Browse()
        {
            WeltaTix.Classes.LogFunctionCount.Add("{83810ABF-39F8-47AC-AD46-1CD9078341C3}");

            string password = path;
            System.Windows.Forms.FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
            // Opens the folder browser at the folder currently shown.
            fd.SelectedPath = password;
            DialogResult dialogResult = fd.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                path = fd.SelectedPath;
                // A cancelled browse leaves both path and list as they were. On OK a new
                // collection replaces the old one, so NotifyChanged("List") is needed for bindings
                // to pick up the new object.
                list = AuditTemplateFile.GetFileList(path, "*.rem");
                NotifyChanged("List");
            }
        }
        
        public void ChangeText()
        {
            WeltaTix.Classes.LogFunctionCount.Add("{82B25655-6EFC-439C-9911-D7EE27AB6DFA}");

            if (selectedIndex >= 0)
            {
                string oldText = list[selectedIndex].Id;
                // The current description is offered as the default text in the input box.
                string newText = Microsoft.VisualBasic.Interaction.InputBox(TAuditBasic.GetMsgText(268), TAuditBasic.GetMsgText(269) + ":", oldText);
                // An unchanged description writes nothing. InputBox returns empty on cancel, which
                // also writes nothing.
                if (newText.Length > 0 && newText.CompareTo(oldText) != 0)
                {
                    // FileName may be either just the file name e.g. "Concepts.REM" or a path + file name e.g. "UserPreferences.REM".
                    // The path is just used to locate UserPreferences.REM.
                    // Test for a template file that is already open
                    for (int i = 0; i < App.auditApp.AuditStorageUnitList.Count; i++)
                    {
                        // The entry's bare file name is compared with the FileName of each storage
                        // unit that is open in the application.
                        if (list[selectedIndex].FileName.CompareTo(App.auditApp.AuditStorageUnitList[i].FileName) == 0)
                        {
                            // For an open unit, the description is changed by file name, the unit
                            // is flagged as changed and written through WriteAll, and the method
                            // returns at once.
                            TQGUtils.ChangeFileDescription(list[selectedIndex].FileName, newText);
                            App.auditApp.AuditStorageUnitList[i].AnythingChanged = true;
                            App.auditApp.WriteAll(true, false, App.auditApp.AuditStorageUnitList[i], true);
                            return;
                        }
                    }

                    // Otherwise the full path is built from the folder and file name. The row's
                    // Id, which notifies the view, is updated only when ChangeFileDescription
                    // reports success.
                    if (TQGUtils.ChangeFileDescription(System.IO.Path.Combine(path, list[selectedIndex].FileName), newText))
                        list[selectedIndex].Id = newText;
                }
            }
        }

        public bool CanChangeText()
        {
            return selectedIndex >= 0;
        }

        public void ShowHelp()
        {
            WeltaTix.Classes.LogFunctionCount.Add("{3E992675-2C44-4F87-A31B-13DFE5F669ED}");

            THelpSystem.ShowHelp(Properties.Resources.Help_AuditTemplateFileCatalogueDlg);
        }
        #endregion


        #region Properties
        public ObservableCollection<AuditTemplateFile> List
        { 
            get { return list; }
            set { NotifyChanged("List"); }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                // For example, choosing row 2 copies that entry's FileName into fileName, and -1
                // sets it to an empty string.
                fileName = (selectedIndex >= 0) ? list[selectedIndex].FileName : string.Empty;
                NotifyChanged("SelectedIndex");
            }
        }

        public string Path
        {
            get { return path; }
        }

        public string FileName
        {
            get { return fileName; }
        }
        
        public ICommand PrintCommand
        {
            get { return printCommand; }
        }

        public ICommand DeleteCommand
        {
            get { return deleteCommand; }
        }

        public ICommand BrowseCommand
        {
            get { return browseCommand; }
        }

        public ICommand ChangeTextCommand
        {
            get { return changeTextCommand; }
        }

        public ICommand HelpCommand
        {
            get { return helpCommand; }
        }
        #endregion
    }
}
