using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WeltaTix.Commands;
using System.Collections.ObjectModel;
using DocumentGeneratorViewOptionsUnit;
using WeltaTix.Classes;
using DocumentGeneratorModelUnit;
using DataModelTypes;
using System.ServiceModel;
using Borland.Vcl;
using AuditStorageUnit;
using WeltaTix.Dialogs;
using WeltaTix.Properties;
using OpenDgdTemplatesService;
using DocumentGeneratorModelManagerUnit;

namespace WeltaTix.ViewModel
{
    /// <summary>
    /// Backs the editable-template panel with commands to open, save and close templates and a list
    /// of the templates currently open. The list is rebuilt from the application's open-template
    /// collection whenever the static template service reports a change. Selecting an entry shows
    /// its model in the main view manager.
    /// </summary>
    class EditableDgdTemplatesViewModel : ViewModelBase
    {
        public ICommand OpenEditableDgdTemplatesCommand
        {
            get { return openEditableDgdTemplatesCommand; }
        }

        private ICommand openEditableDgdTemplatesCommand;

        public ICommand SaveEditableDgdTemplatesCommand
        {
            get { return saveEditableDgdTemplatesCommand; }
        }

        private ICommand saveEditableDgdTemplatesCommand;

        public ICommand CloseEditableDgdTemplatesCommand
        {
            get { return closeEditableDgdTemplatesCommand; }
        }

        private ICommand closeEditableDgdTemplatesCommand;

        public EditableDgdTemplatesViewModel()
        {
            openEditableDgdTemplatesCommand = new OpenEditableDgdTemplatesCommand(Resources.Menu_Open_And_Show_Editable_Templates_Hint);
            saveEditableDgdTemplatesCommand = new SaveEditableDgdTemplatesCommand(Resources.Menu_Save_Word_Processing_Template_Hint);
            closeEditableDgdTemplatesCommand = new CloseEditableDgdTemplatesCommand(Resources.Menu_Close_Wordprocessing_Templates_Hint);
            // The handler subscribes to a static event, so the list refreshes while this instance
            // exists without needing any other reference.
            TOpenDgdTemplatesService.OpenDgdTemplatesServiceEventHandler += OpenDgdTemplatesServiceNotifcation;
        }


        public ObservableCollection<DgdTemplateWrapper> Items
        {
            get { return _items; }
        }

        private ObservableCollection<DgdTemplateWrapper> _items = new ObservableCollection<DgdTemplateWrapper>();

        private DgdTemplateWrapper _selected = null;
        
        public DgdTemplateWrapper Selected
        {
            get { return _selected; }
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    NotifyChanged("Selected");

                    // Clearing the selection does not close the shown view; a non-null selection
                    // opens the model with a new default set of view options.
                    if (_selected != null)
                    {
                        TDocumentGeneratorViewOptions dgdViewOptions = new TDocumentGeneratorViewOptions();
                        App.auditApp.MainForm.ViewManager.ShowView(_selected.Model, dgdViewOptions);
                    }
                }
            }
        }

        private void UpdateList()
        {
            // The list is cleared and rebuilt in full on each change, with one wrapper for each
            // open template, in collection order.
            _items.Clear();
            for (int i = 0; i < App.auditApp.OpenDgdTemplates.DgdTemplateCount; i++)
                _items.Add(new DgdTemplateWrapper(App.auditApp.OpenDgdTemplates[i]));
        }

        public void OpenDgdTemplatesServiceNotifcation(TOpenDgdTemplatesEvent openDgdTemplatesEvent, Object sender)
        {
            // Only DgdTemplatesChanged updates the list; every other event is ignored.
            switch (openDgdTemplatesEvent)
            {
                case TOpenDgdTemplatesEvent.DgdTemplatesChanged:
                    UpdateList();
                    break;
                default:
                    break;
            }
        }

    }
}
