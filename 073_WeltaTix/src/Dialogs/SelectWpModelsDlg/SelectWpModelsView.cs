using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using HelpSystemUnit;
using WeltaTix.Commands;

namespace WeltaTix.Dialogs.SelectWpModelsDlg {
#if SELECTABLEWPMODEL_REPEAT // repeat of SelectableWpModel.cs (built, with Caption)
    /// <summary>
    /// One row in the selection list. Rows that are not selectable keep the IsSelected value they
    /// were created with.
    /// </summary>
    public class SelectableWpModel {
        public SelectableWpModel( bool isSelected,   bool isSelectable, string caption ) {
            IsSelected = isSelected;
            IsSelectable = isSelectable;
            Caption = caption;
        }
        public bool IsSelected { get; set; }
        public bool IsSelectable { get; private set; }
        public string Caption { get; private set; }
    }
#endif

    /// <summary>
    /// Backs the selection window. It builds one row for each file in the metadata file list and
    /// records whether the user chose all of them.
    /// </summary>
    public class SelectWpModelsViewModel {
        public SelectWpModelsViewModel(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager templateDgdModelManager, 
                                       bool sameTemplateType, 
                                       bool isTemplate, 
                                       WpMetadataUnit.TWpMetadata metadata,
                                       WpSelectionListUnit.TWpSelectionList wpSelectionList) {
            _OkCommand = new DelegateCommand<Window>(OkExecute);
            _SelectAllCommand = new DelegateCommand<Window>(SelectAllExecute);
            _ShowHelpCommand = new DelegateCommand(ShowHelpExecute);
            _ToggleSelectionCommand = new DelegateCommand<SelectableWpModel>(ToggleSelectionExecute);

            _templateDgdModelManager = templateDgdModelManager;
            _sameTemplateType = sameTemplateType;
            _isTemplate = isTemplate;
            _metadata = metadata;
            _wpSelectionList = wpSelectionList;
            HelpExists = true;

            UpdateItems();
        }

        ObservableCollection<SelectableWpModel> _WpModels;
        int _SelectedIndex;
        bool _AllSelected;
        bool _HelpExists;

        DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager _templateDgdModelManager;
        bool _sameTemplateType;
        bool _isTemplate;
        WpMetadataUnit.TWpMetadata _metadata;
        WpSelectionListUnit.TWpSelectionList _wpSelectionList;

        readonly ICommand _OkCommand;
        readonly ICommand _SelectAllCommand;
        readonly ICommand _ShowHelpCommand;
        readonly ICommand _ToggleSelectionCommand;

        /// <summary>
        /// Rows without a matching template document are ignored, so the user cannot select a file
        /// that cannot be imported.
        /// </summary>
        void ToggleSelectionExecute(SelectableWpModel item) {
            if (item.IsSelectable)
                item.IsSelected = !item.IsSelected;
        }


        public ObservableCollection<SelectableWpModel> WpModels
        {
            get { return _WpModels; }
            private set { _WpModels = value;}
        }

        public int SelectedIndex
        {
            get { return _SelectedIndex; }
            private set { _SelectedIndex = value;}
        }

        public bool AllSelected
        {
            get { return _AllSelected; }
            set { _AllSelected = value;}
        }

        public bool HelpExists
        {
            get { return _HelpExists; }
            private set { _HelpExists = value; }
        }

        public ICommand OkCommand {
            get {
                return _OkCommand;
            }
        }
        public ICommand SelectAllCommand {
            get {
                return _SelectAllCommand;
            }
        }

        public ICommand ShowHelpCommand {
            get {
                return _ShowHelpCommand;
            }
        }

        public ICommand ToggleSelectionCommand {
            get {
                return _ToggleSelectionCommand;
            }
        }

        void OkExecute(Window dlg) {
            // If every row is ticked by hand, the result is the same as choosing all, so the
            // caller keeps AllFiles true.
            AllSelected = IsAllSelected();
            dlg.DialogResult = true;
        }

        void SelectAllExecute(Window dlg) {
            // Choosing all also closes the dialog as OK, whatever the checkboxes show.
            AllSelected = true;
            dlg.DialogResult = true;
        }

        void ShowHelpExecute() {
            // Different help topics apply to a template and to an engagement file.
            THelpSystem.ShowHelp( _isTemplate ? "GL01" : "GL02" );
        }

        /// <summary>
        /// An empty list counts as all selected.
        /// </summary>
        bool IsAllSelected() {
            foreach (var item in WpModels) {
                if (!item.IsSelected) return false;
            }
            return true;
        }

        void UpdateItems() {
            WpModels = new ObservableCollection<SelectableWpModel>();
   
            for (int i = 0; i < _metadata.FileList.Count; i++)
            {
              // A file can be selected only when the template holds a document with its Guid.
              var isValid = AuditWpRoutinesUnit.TWpRoutines.GetTemplateFromTemplateDocIdGuid(_templateDgdModelManager, _metadata.FileList[i].Guid) != null; 
              WpModels.Add(new SelectableWpModel( false, isValid, _metadata.FileList[i].Caption));
            }

            // Selects the first row, or nothing (-1) when the list is empty.
            SelectedIndex = WpModels.Count > 0 ? 0 : -1;
        }
    }
}
