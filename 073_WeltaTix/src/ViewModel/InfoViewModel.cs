/*
 * Backs an information panel that shows the error list and the files attached to the navigation
 * view's active item. The constructor builds one command object per file action, each constructed
 * with this view model. It also subscribes to navigation events, so every ActiveItemChanged
 * rebuilds AttachedFiles, selects the first entry and recomputes HasAccess. Errors is rebuilt from
 * the TRegisterError singleton only when ErrorsUpdated is called. Dropped files are attached to
 * the active item through its attached-files extender, and CanDropFiles applies the same access
 * rule that HasAccess caches.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using File = WeltaTix.Classes.FileAttach;
using WeltaTix.Commands;
using WeltaTix.Classes;
using WeltaTix.Interface;
using ErrorRegistrationUnit;
using NavigationViewInterface;
using CYVEVIAMessagesUnit;

namespace WeltaTix.ViewModel
{
    public class InfoViewModel : ViewModelBase, IErrorView, IInfoView
    {
        /// <summary>
        /// Item currently selected in AttachedFiles; set to null and then to the first entry on
        /// each attachment-list rebuild.
        /// </summary>
        private AttachedFile _selectedAttachedFile;
        /// <summary>
        /// Cached result of the access check in UpdateAttachmentList; it is recomputed only when an
        /// active item exists at the time of an ActiveItemChanged notification, and stays false
        /// until then.
        /// </summary>
        private bool _hasAccess;
        private readonly ICommand _copyExtFileIntoArchiveCommand;
        private readonly ICommand _urlIntoArchiveCommand;
        private readonly ICommand _addRefOfExtFileIntoArchiveCommand;
        private readonly ICommand _saveExtFileInArchiveToPlaceOutsideArchiveCommand;
        private readonly ICommand _deleteExtFileCommand;
        private readonly ICommand _changeExtFileDescriptionCommand;
        private readonly ICommand _changeExtFileConnectionToRefCommand;
        private readonly ICommand _toggleExpandedCommand;
        private readonly ICommand _changeFYearExtFileCommand;

        public ICommand CopyExtFileIntoArchiveCommand { get { return _copyExtFileIntoArchiveCommand; } }
        public ICommand UrlIntoArchiveCommand { get { return _urlIntoArchiveCommand; } }
        public ICommand AddRefOfExtFileIntoArchiveCommand { get { return _addRefOfExtFileIntoArchiveCommand; } }
        public ICommand SaveExtFileInArchiveToPlaceOutsideArchiveCommand { get { return _saveExtFileInArchiveToPlaceOutsideArchiveCommand; } }
        public ICommand DeleteExtFileCommand { get { return _deleteExtFileCommand; } }
        public ICommand ChangeExtFileDescriptionCommand { get { return _changeExtFileDescriptionCommand; } }
        public ICommand ChangeExtFileConnectionToRefCommand { get { return _changeExtFileConnectionToRefCommand; } }
        public ICommand ToggleExpandedCommand { get { return _toggleExpandedCommand; } }
        public ICommand ChangeFYearExtFileCommand { get { return _changeFYearExtFileCommand; } }

        public bool HasAccess { get { return _hasAccess; } }

        public delegate void DesiredHeightHandler(bool isBeforeChange, bool oldValue);

        /// <summary>
        /// Both heights start at 100 in the constructor; CurrentExpandedHeight exposes the second
        /// one.
        /// </summary>
        private int _lastExpandedHeight;
        private int _currentExpandedHeight;

        public event DesiredHeightHandler DesiredHeightEvent;

        private ObservableCollection<ErrorInfo> _errors = new ObservableCollection<ErrorInfo>();
        private ObservableCollection<AttachedFile> _attachedFiles = new ObservableCollection<AttachedFile>();
        /// <summary>
        /// Starts expanded; the setter below raises a change notification only on a real change of
        /// value.
        /// </summary>
        private bool _expanded = true;
        public InfoViewModel()
        {
            Log.Msg(
                "{DE3F4623-86E9-4AA1-9F5B-B3EDAF3ED1DE}",
                Log.LogLevel__Detail,
                Log.LogType__Start,
                "new InfoViewModel");

            // Each file command is constructed with this view model as its argument; only the
            // toggle command is a plain delegate.
            _copyExtFileIntoArchiveCommand = new CopyExtFileIntoArchiveCommand(this);
            _urlIntoArchiveCommand = new UrlIntoArchiveCommand(this);
            _addRefOfExtFileIntoArchiveCommand = new AddRefOfExtFileIntoArchiveCommand(this);
            _saveExtFileInArchiveToPlaceOutsideArchiveCommand = new SaveExtFileInArchiveToPlaceOutsideArchiveCommand(this);
            _deleteExtFileCommand = new DeleteExtFileCommand(this);
            _changeExtFileDescriptionCommand = new ChangeExtFileDescriptionCommand(this);
            _changeExtFileConnectionToRefCommand = new ChangeExtFileConnectionToRefCommand(this);
            _toggleExpandedCommand = new DelegateCommand(ToggleExpanded);
            _changeFYearExtFileCommand = new ChangeFYearExtFileCommand(this);

            _lastExpandedHeight = 100;
            _currentExpandedHeight = 100;

            // Subscribing to the static navigation event is what drives UpdateAttachmentList;
            // without it the attachment list would stay empty and HasAccess false.
            TNavigationViewServices.NotifyNavigationViewEventHandler += NavigationFormNotification;
        }

        /// <summary>
        /// Flips the visibility flag on the shared InfoViewService instance, not the Expanded
        /// property of this view model, so Expanded is left unchanged by this command.
        /// </summary>
        private static void ToggleExpanded()
        {
            InfoViewService.Instance.IsVisible = !InfoViewService.Instance.IsVisible;
        }

        public AttachedFile SelectedAttachedFile
        {
            get { return _selectedAttachedFile; }
            set
            {
                _selectedAttachedFile = value;
                NotifyChanged("SelectedAttachedFile");
            }
        }

        /// <summary>
        /// Replaces the contents of Errors with one ErrorInfo per registered error, in register
        /// order, then notifies Errors; with zero registered errors the list ends up empty.
        /// </summary>
        private void ErrorsUpdatedInternal()
        {
            _errors.Clear();
            for (int i = 0; i < TRegisterError.GetInstance().ErrorCount; i++)
            {
                _errors.Add(new ErrorInfo(TRegisterError.GetInstance()[i]));
            }
            NotifyChanged("Errors");
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (value == _expanded)
                    return;
                _expanded = value;
                NotifyChanged("Expanded");
            }
        }

        public int CurrentExpandedHeight
        {
            get { return _currentExpandedHeight; }
            set
            {
                if (value == _currentExpandedHeight)
                    return;
                _currentExpandedHeight = value;
                NotifyChanged("CurrentExpandedHeight");
            }
        }

        /// <summary>
        /// Allows a drop only when there is an active storage unit with an access manager, an
        /// active navigation item the user has access to, no file locked by the user, and the Lock
        /// call for the item returns false. The &amp;&amp; chain stops at the first failing check,
        /// so later member accesses do not run on a null storage unit, manager or item.
        /// </summary>
        public bool CanDropFiles()
        {
            var navigationView = TNavigationViewServices.NavigationView;

            return 
                App.auditApp.ActiveStorageUnit != null && 
                App.auditApp.ActiveStorageUnit.AccessManager != null &&
                navigationView.ActiveItem != null && 
                App.auditApp.ActiveStorageUnit.AccessManager.HasAccess(navigationView.ActiveItem.Id) && 
                !App.auditApp.ActiveStorageUnit.UserHasLockedFile &&
                !App.auditApp.ActiveStorageUnit.UserControlHandler.Lock(navigationView.ActiveItem);
        }

        /// <summary>
        /// For each name, AttachExternalFile reports through its ref outputs whether to copy the
        /// file (addFile) or store a reference (addRef); a false return or no active item skips
        /// that file. The extender is created on demand here, while UpdateAttachmentList only reads
        /// an existing one.
        /// </summary>
        public void DroppedFilenames(string[] filenames)
        {
            foreach (var fname in filenames)
            {
                var name =  "";
                bool addFile= false, addRef= false;
                var navigationView = TNavigationViewServices.NavigationView;
                if (File.AttachExternalFile(fname, ref name, ref addFile, ref addRef) && navigationView.ActiveItem != null)
                {
                    var attachedFilesExtender = navigationView.ActiveItem.GetOrCreateAttachedFilesExtender();
                    if (addFile)
                        attachedFilesExtender.AddFile(fname, name, true);
                    else if (addRef)
                    {
                        // The addRef case passes -1 as the last argument and the remaining case
                        // passes 0; these are the only two values used.
                        attachedFilesExtender.AddFileReference(fname, name, -1);
                    }
                    else
                    {
                        attachedFilesExtender.AddFileReference(fname, name, 0);
                    }
                }
            }
        }

        /// <summary>
        /// A negative index is ignored; a non-negative one goes straight to the error register
        /// indexer, so it has to be below ErrorCount.
        /// </summary>
        public void JumpToErrorPos(int index)
        {
            if (index >= 0)
            {
                TRegisterError.GetInstance()[index].ExecuteCommand.Execute();
            }
        }

        /// <summary>
        /// When HasAccess is false, error message 2444 is shown first; the file is then opened in
        /// either case if an object was given. A non-null argument is expected to be an
        /// AttachedFile.
        /// </summary>
        public void OpenAttachedFile(object fileobject)
        {
            if (!_hasAccess)
                TMEPMessages.ErrMsg(TErrMsgKind.ErrMsg, 2444,
                    "Du har inga rättigheter att ändra denna fil! Om du ändå uppdaterar filen kommer ändringarna att gå förlorade vid sammanslagningen.",
                    "", "");
            if (fileobject != null)
            {
                (fileobject as AttachedFile)._AttachedFile.Execute();
            }
        }

        public ObservableCollection<ErrorInfo> Errors
        {
            get { return _errors; }
            private set { _errors = value; }
        }

        public ObservableCollection<AttachedFile> AttachedFiles
        {
            get { return _attachedFiles; }
            private set { _attachedFiles = value; }
        }

        /// <summary>
        /// Public wrapper that refreshes Errors from the error register.
        /// </summary>
        public void ErrorsUpdated()
        {
            ErrorsUpdatedInternal();
        }

        /// <summary>
        /// Reacts only to ActiveItemChanged; every other navigation event is ignored.
        /// </summary>
        public void NavigationFormNotification(TNavigationViewEvent navigationViewEvent, object sender)
        {
            if (navigationViewEvent == TNavigationViewEvent.ActiveItemChanged)
            {
                UpdateAttachmentList();
            }
        }

        /// <summary>
        /// The selection is cleared before the list, so it never points at a removed item.
        /// ValidateLinks runs before the entries are copied. Example: an extender with three
        /// entries yields three AttachedFile items and selects the first; with none, the selection
        /// stays null.
        /// </summary>
        private void UpdateAttachmentList()
        {
            INavigationView navigationView = TNavigationViewServices.NavigationView;
            SelectedAttachedFile = null;
            _attachedFiles.Clear();
            if (navigationView != null && navigationView.ActiveItem != null)
            {
				var attachedFilesExtender = navigationView.ActiveItem.GetAttachedFilesExtender();
                if (attachedFilesExtender != null)
                {
                    attachedFilesExtender.ValidateLinks();
                    for (int i = 0; i < attachedFilesExtender.Count; i++)
                        _attachedFiles.Add(
                            new AttachedFile(attachedFilesExtender[i]));
                }
                if (attachedFilesExtender != null && attachedFilesExtender.Count > 0)
                    SelectedAttachedFile = _attachedFiles[0];

                // Same access rule as CanDropFiles, here cached for HasAccess.
                var storageUnit = App.auditApp.ActiveStorageUnit;

                _hasAccess = storageUnit.AccessManager.HasAccess(navigationView.ActiveItem.Id) &&
                             !storageUnit.UserHasLockedFile &&
                            !App.auditApp.ActiveStorageUnit.UserControlHandler.Lock(navigationView.ActiveItem);
            }
        }
    }
}
