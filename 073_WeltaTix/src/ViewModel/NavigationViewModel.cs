/*
 * Mirrors the item model tree of the storage unit held in _lastVisibleStorageUnit into a bound
 * tree of NavigationTreeItemWrapper nodes. It shows only the subtree of the stage picked by the
 * stage buttons, and keeps the selection, caption, main header text and generated menu bar in step
 * with the last executed item. Model notifications arriving in Changed mostly just set bits in
 * _modelIsUpdated. Idle, called from outside, then re-marks the latest item, refreshes node status
 * and rebuilds the tree. ObserverNotification follows the storage unit lifecycle: it clears the
 * tree before the shown unit is deleted or switched, and activates the new unit afterwards,
 * holding the switch back while the application is waiting for idle. Nearly every lookup goes
 * through GetRootItem(null), so it depends on _lastVisibleStorageUnit being current.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using WeltaTix.Properties;
using WeltaTix.Commands;
using WeltaTix.Classes;
using WeltaTix.ViewModel;
using System.Windows.Controls;
using AttachedFileExtenderUnit;
using AttachExternalFileFormUnit;
using ErrorRegistrationUnit;
using System.Collections;
using NavigationViewInterface;
using MvModelUnit;
using MvUtilsUnit;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using AuditStorageUnit;
using AuditWpRoutinesUnit;
using ReportCommonUnit;
using DocumentGeneratorModelUnit;
using NavigationViewTypesUnit;
using LogNetUnit;
using WordProcessorModelUnit;
using ReObserverUnit;
using Microsoft.Win32;
using static NavigationViewInterface.TNavigationViewServices;
using TApplicationStatusSet = AuditAppUnit.TAppStatusSet; // the state set's other name


namespace WeltaTix.ViewModel
{
    /// <summary>
    /// Is registered as an observer with the application and as an error view in the constructor.
    /// Dispose removes both registrations, so an instance must be disposed before it is dropped or
    /// it stays subscribed.
    /// </summary>
    internal class NavigationViewModel : ViewModelBase, IObserver, IReObserver, IErrorView, INavigationView, IDisposable
    {
        /// <summary>
        /// Bit flags naming what kind of change is pending. Idle treats any non-zero combination
        /// the same way, with one rebuild.
        /// </summary>
        [Flags]
        enum ModelUpdates { ItemMdChanged = 1, FormMdChanged = 2 };

        /// <summary>
        /// Zero means no rebuild is pending. Changed ORs bits in, and Idle resets the field to zero
        /// only after UpdateTreeView has run.
        /// </summary>
        ModelUpdates _modelIsUpdated = 0;

        /// <summary>
        /// Stage whose subtree is shown. It is changed only through the ActiveStage setter, so that
        /// the tree and the button flags follow it.
        /// </summary>
        NavigationViewTypesUnit.TActiveStage _activeStage;
        /// <summary>
        /// Last item reported as executed. New wrappers receive it in UpdateTreeNode, and Changed
        /// compares against it for attached-file updates.
        /// </summary>
        TItemMd _activeItem = null;
        /// <summary>
        /// Root's LatestItemMd as of the last MarkNodeInTree. Idle re-marks only when the root's
        /// current value differs from this snapshot.
        /// </summary>
        TItemMd _latestTopItemMd;
        /// <summary>
        /// Node selected by the previous MarkNodeInTree. The next marking refreshes it, so its
        /// status reflects the newly executed item.
        /// </summary>
        NavigationTreeItemWrapper _lastNode = null;
        NavigationTreeItemWrapper _selected = null;
        bool _fundamentalButton_IsPressed = false;
        bool _auditButton_IsPressed = false;
        bool _auditButtonsVisible = false;
        bool _planningButton_IsPressed = false;
        bool _exameningButton_IsPressed = false;
        bool _conclusionButton_IsPressed = false;
        bool _reportingButton_IsPressed = false;
        bool _workProgramFilterVisible = false;
        bool _auditProcessPdfLinkVisible = false;
        string _caption = "";
        /// <summary>
        /// Combo box entries for the work paper filter. Their positions become
        /// TWorkPaperFilterOptions values through the cast in ActiveFilterIndex.
        /// </summary>
        ObservableCollection<ComboBoxItem> _filerItems = new ObservableCollection<ComboBoxItem>();
        ICommand _deleteWpCommand = null;
        ICommand _expandAllCommand = null;
        ICommand _collapseAllCommand = null;
        int _activeFilterIndex = 0;
        TWorkPaperFilterOptions _workPaperFilter;

        /// <summary>
        /// Storage unit whose tree is displayed, or null when none is. ClearTree resets it and
        /// ActivateStorageUnitInTree sets it.
        /// </summary>
        AuditStorageUnit.TAuditStorageUnit _lastVisibleStorageUnit;
        /// <summary>
        /// True while the application status has WaitingForIdle. During that time,
        /// PostActiveStorageUnitChanged only records its sender in _readingStorageUnit instead of
        /// activating it.
        /// </summary>
        bool _isReadingStorageUnit = false;
        BaseAppStorageUnit.TBaseAppStorageUnit _readingStorageUnit = null;
        /// <summary>
        /// Top-level nodes. UpdateVisualTree fills this with at most one wrapper, for the start
        /// item of the active stage.
        /// </summary>
        ObservableCollection<NavigationTreeItemWrapper> _items = new ObservableCollection<NavigationTreeItemWrapper>();

        #region Binding properties
        public ObservableCollection<ComboBoxItem> FilerItems
        {
            get
            {
                return _filerItems;
            }
        }

        public ICommand DeleteWpCommand
        {
            get
            {
                return _deleteWpCommand;
            }
        }

        public ICommand ExpandAllCommand
        {
            get
            {
                return _expandAllCommand;
            }
        }

        public ICommand CollapseAllCommand
        {
            get
            {
                return _collapseAllCommand;
            }
        }

        public int ActiveFilterIndex
        {
            get
            {
                return _activeFilterIndex;
            }

            set
            {
                if (_activeFilterIndex != value)
                {
                    _activeFilterIndex = value;
                    // The combo index is cast straight to the enum, so the order of AddFilterItem
                    // calls in the constructor must match the enum's underlying values. For
                    // example, index 1 becomes the enum value 1.
                    _workPaperFilter = (TWorkPaperFilterOptions)value;

                    // The status refresh is requested so that the next Idle re-evaluates
                    // visibility under the new filter. It is requested only when a storage unit is shown.
                    if (_lastVisibleStorageUnit != null) _lastVisibleStorageUnit.UpdatedTreeStatusNeeded = true;

                    // Rebuilds at once with the new filter. The status flag set above lets the
                    // next Idle also rerun the root's Idle.
                    UpdateTreeView();

                    NotifyChanged("ActiveFilterIndex");
                }
            }
        }

        public NavigationTreeItemWrapper Selected
        {
            get
            {
                return _selected;
            }

            set
            {
                if (_selected != value)
                {
                    Log.Msg("{E99F909D-023A-48D7-9270-42CF8FB8DEFA}", TLogLevel.llFull, TLogType.ltInfo, "Navigation selection changed " + (value != null ? value.ItemMd.Caption : ""));

                    // Clears the old wrapper's IsSelected before marking the new one, so this view
                    // model never leaves two wrappers flagged. A null value just deselects.
                    if (_selected != null) _selected.IsSelected = false;
                    _selected = value;
                    if (_selected != null) _selected.IsSelected = true;

                    NotifyChanged("Selected");
                }
            }

        }

        public string Caption
        {
            get
            {
                return _caption;
            }

            set
            {
                if (_caption != value)
                {
                    _caption = value;

                    NotifyChanged("Caption");
                }
            }
        }

        /// <summary>
        /// Precondition: _lastVisibleStorageUnit is not null, which ObserverNotification checks
        /// before calling. Drops the model observer, generated menu, nodes and cached items, so
        /// nothing still refers to the old unit.
        /// </summary>
        void ClearTree()
        {
            AuditStorageUnit.TAuditStorageUnit asu = _lastVisibleStorageUnit;

            // Must happen before _lastVisibleStorageUnit is nulled below, because the model
            // address comes from that unit.
            asu.ModelManager.UnregisterObserverInModel(asu.ModelManager.Model.GetAddress(), this);

            if (App.auditApp.MainForm != null && App.auditApp.MainForm.MenuBarGenerator != null) App.auditApp.MainForm.MenuBarGenerator.ClearGeneratedMenu();

            Items.Clear();
            _lastVisibleStorageUnit = null;
            _latestTopItemMd = null;
            _activeItem = null;
            _lastNode = null;
        }

        void GenerateMenuFromNavigationTree()
        {
            // The menu bar is derived from the navigation tree, so this runs after each tree
            // rebuild and after a unit is activated. Without a main form or menu generator it is
            // skipped.
            if (App.auditApp.MainForm != null && App.auditApp.MainForm.MenuBarGenerator != null) App.auditApp.MainForm.MenuBarGenerator.GenerateMenuFromRootItem();
        }
        public ObservableCollection<NavigationTreeItemWrapper> Items
        {
            get
            {
                return _items;
            }
            set
            {
                // Replacing the collection, rather than clearing it, is how UpdateVisualTree
                // discards a tree whose root no longer matches. The notification makes the bound
                // view pick up the new collection.
                if (_items != value)
                {
                    _items = value;

                    NotifyChanged("Items");
                }
            }
        }


        public bool FundamentalButton_IsPressed
        {
            get
            {
                return _fundamentalButton_IsPressed;
            }

            set
            {
                if (_fundamentalButton_IsPressed != value)
                {
                    _fundamentalButton_IsPressed = value;
                    NotifyChanged("FundamentalButton_IsPressed");
                }
            }
        }

        public bool AuditButton_IsPressed
        {
            get
            {
                return _auditButton_IsPressed;
            }

            set
            {
                if (_auditButton_IsPressed != value)
                {
                    _auditButton_IsPressed = value;
                    NotifyChanged("AuditButton_IsPressed");
                }
            }
        }

        public bool AuditButtonsVisible
        {
            get
            {
                return _auditButtonsVisible;
            }

            set
            {
                if (_auditButtonsVisible != value)
                {
                    _auditButtonsVisible = value;
                    NotifyChanged("AuditButtonsVisible");
                }
            }
        }

        public bool PlanningButton_IsPressed
        {
            get
            {
                return _planningButton_IsPressed;
            }

            set
            {
                if (_planningButton_IsPressed != value)
                {
                    _planningButton_IsPressed = value;
                    NotifyChanged("PlanningButton_IsPressed");
                }
            }
        }

        public bool ExameningButton_IsPressed
        {
            get
            {
                return _exameningButton_IsPressed;
            }

            set
            {
                if (_exameningButton_IsPressed != value)
                {
                    _exameningButton_IsPressed = value;
                    NotifyChanged("ExameningButton_IsPressed");
                }
            }
        }

        public bool ConclusionButton_IsPressed
        {
            get
            {
                return _conclusionButton_IsPressed;
            }

            set
            {
                if (_conclusionButton_IsPressed != value)
                {
                    _conclusionButton_IsPressed = value;
                    NotifyChanged("ConclusionButton_IsPressed");
                }
            }
        }

        public bool ReportingButton_IsPressed
        {
            get
            {
                return _reportingButton_IsPressed;
            }

            set
            {
                if (_reportingButton_IsPressed != value)
                {
                    _reportingButton_IsPressed = value;
                    NotifyChanged("ReportingButton_IsPressed");
                }
            }
        }

        public bool WorkProgramFilterVisible
        {
            get
            {
                return _workProgramFilterVisible;
            }

            set
            {
                if (_workProgramFilterVisible != value)
                {
                    _workProgramFilterVisible = value;
                    NotifyChanged("WorkProgramFilterVisible");
                }
            }
        }

        public bool AuditProcessPdfLinkVisible
        {
            get
            {
                return _auditProcessPdfLinkVisible;
            }

            set
            {
                if (_auditProcessPdfLinkVisible != value)
                {
                    _auditProcessPdfLinkVisible = value;
                    NotifyChanged("AuditProcessPdfLinkVisible");
                }
            }
        }

        /// <summary>
        /// Created once in the constructor with its hint text. The backing field is declared
        /// further down.
        /// </summary>
        public ICommand ShowMissionControlCommand
        {
            get { return showMissionControlCommand; }
        }
        #endregion

        #region Click event handlers

        /// <summary>
        /// Each stage button command is wired in the constructor to a method that executes the
        /// latest or default item of that stage's subtree.
        /// </summary>
        public ICommand FundamentalButtonCommand { get; private set; }
        public ICommand AuditButtonCommand { get; private set; }
        public ICommand PlanningButtonCommand { get; private set; }
        public ICommand ExameningButtonCommand { get; private set; }
        public ICommand ConclusionButtonCommand { get; private set; }
        public ICommand ReportingButtonCommand { get; private set; }

        #endregion

        #region Constructors and destructors.
        public NavigationViewModel()
            : base()
        {
            // Log call with a fixed message id.
            Log.Msg("{474F6B10-E94E-4629-9B30-C9A3C86C07EE}", TLogLevel.llNormal, TLogType.ltInfo, "new NavigationViewModel");

            // Adds four entries, indices 0 to 3. ActivateStorageUnitInTree later selects index 1.
            AddFilterItem(Resources.NavigationViewModel_AllPosts);
            AddFilterItem(Resources.NavigationViewModel_PostsWithAccountsOrNotes);
            AddFilterItem(Resources.NavigationViewModel_PostsWithHighMateriality);
            AddFilterItem(Resources.NavigationViewModel_PostsWithHighCombinedRisk);

            FundamentalButtonCommand = new DelegateCommand(FundamentalButtonExecute);
            AuditButtonCommand = new DelegateCommand(AuditButtonExecute);
            PlanningButtonCommand = new DelegateCommand(PlanningButtonExecute);
            ExameningButtonCommand = new DelegateCommand(ExameningButtonExecute);
            ConclusionButtonCommand = new DelegateCommand(ConclusionButtonExecute);
            ReportingButtonCommand = new DelegateCommand(ReportingButtonExecute);

            showMissionControlCommand = new ShowMissionControlCommand(Resources.Menu_Show_Mission_Control_Hint);

            // CanDeleteWp decides when the command is enabled, so DeleteWpCommandExecute expects a
            // work program to be selected.
            _deleteWpCommand = new DelegateCommand(DeleteWpCommandExecute, CanDeleteWp);

            _expandAllCommand = new DelegateCommand(ExpandAllCommandExecute);
            _collapseAllCommand = new DelegateCommand(CollapseAllCommandExecute);

            // Registration with the application delivers ObserverNotification messages. The
            // storage unit's model observer for Changed is registered separately, per unit, in
            // ActivateStorageUnitInTree.
            App.auditApp.RegisterObserver(this);

            TRegisterError.GetInstance().RegisterView(this);
        }

        void AddFilterItem(string s)
        {
            // Wraps the text in a ComboBoxItem so the bound combo box shows it as is.
            ComboBoxItem cbi = new ComboBoxItem();
            cbi.Content = s;
            _filerItems.Add(cbi);
        }


        #endregion

        #region Methods
        TItemMd GetRootItem(BaseAppStorageUnit.TBaseAppStorageUnit appStorageUnit)
        {
            // With a null argument the shown unit is used. A non-null unit that is not a
            // TAuditStorageUnit makes the `as` cast yield null, so null is returned.
            AuditStorageUnit.TAuditStorageUnit asu;

            if (appStorageUnit != null)
                asu = appStorageUnit as AuditStorageUnit.TAuditStorageUnit;
            else
                asu = _lastVisibleStorageUnit;

            if (asu != null) return asu.GetTreeModel(true);
            else return null;
        }

        void UpdateVisualTree()
        {
            // Log call with a fixed message id.
            Log.Msg("{471C8E49-EFD0-4048-92E5-5F86387A458D}", TLogLevel.llNormal, TLogType.ltInfo, "=> UpdateVisualTree");

            // Start item of the active stage, for example the Examining menu when _activeStage is
            // Examining. It is null when there is no unit or no menu for that stage.
            TItemMd topRootItem = FindStartItemForStage(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(_activeStage));
            if (Items != null && Items.Count > 0)
            {
                // Same lookup as topRootItem. After a stage switch the first node still holds the
                // previous stage's menu, so the two differ and the collection is replaced. With
                // the stage unchanged, the existing wrappers are kept and only reconciled below,
                // so their expansion state survives.
                if (Items.First().ItemMd != FindStartItemForStage(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(_activeStage)))
                {
                    Items = new ObservableCollection<NavigationTreeItemWrapper>();
                    if (topRootItem != null) Items.Add(new NavigationTreeItemWrapper(_lastVisibleStorageUnit, null, topRootItem));
                }
            }
            else
            {
                Items = new ObservableCollection<NavigationTreeItemWrapper>();
                if (topRootItem != null) Items.Add(new NavigationTreeItemWrapper(_lastVisibleStorageUnit, null, topRootItem));
            }


            if (Items.Count > 0)
            {
                // The storage unit for visibility checks is taken from the root item's model
                // rather than from _lastVisibleStorageUnit.
                BaseAppStorageUnit.TBaseAppStorageUnit asu = MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(Items.First().ItemMd);
                BuildOrRedoVisualTree(Items.First(), asu);
            }

            GenerateMenuFromNavigationTree();

            Log.Msg("{0AE3EE34-2CA3-4D7F-BF82-A4244CC31F23}", TLogLevel.llFull, TLogType.ltInfo, "UpdateVisualTree =>");

        }

        // Recursively build visual tree
        // 
        void BuildOrRedoVisualTree(NavigationTreeItemWrapper parentNode, BaseAppStorageUnit.TBaseAppStorageUnit auditStorageUnit)
        {
            // Reconciles parentNode's children with the model children in order; collectionIndex
            // counts the visible children placed so far. Example: existing nodes [A,B,C] and model
            // children A, B, C with B now hidden. A matches at 0. B is skipped. C is compared with
            // node B at 1, differs, and a new C is inserted, giving [A,C,B,C]. The trailing loop
            // then removes indices 3 and 2, leaving [A,C]. Items further down the list are
            // recreated, not moved.
            Int32 collectionIndex = 0;

            // Do one level at a time recursively...
            //
            TItemMd parentItemMd = parentNode.ItemMd;

            for (Int32 i = 0; i < parentItemMd.ModelCount(); i++)
            {
                // The cast assumes every child model of a tree item is a TItemMd.
                TItemMd itemMd = (TItemMd)parentItemMd.GetModel(i);

                // Only add items that have an id
                if (!itemMd.Id.Equals(""))

                    // Update structure. Insert un-inserted treeitems if visible
                    // Check items that has been deleted check where in the tree
                    //
                    if (itemMd.GetVisible(auditStorageUnit))
                    {
                        // A new wrapper is created when the list has run out or the node at this
                        // position wraps another item. Reference equality on ItemMd decides a
                        // match.
                        if (collectionIndex >= parentNode.Items.Count() || parentNode.Items[collectionIndex].ItemMd != itemMd)
                        {
                            NavigationTreeItemWrapper tri = new NavigationTreeItemWrapper(auditStorageUnit, parentNode, itemMd);

                            // If newly inserted do update
                            tri.UpdateTreeNode(auditStorageUnit, _activeItem);

                            parentNode.Items.Insert(collectionIndex, tri);
                        }

                        // Next level, fix all childrens...
                        BuildOrRedoVisualTree(parentNode.Items[collectionIndex], auditStorageUnit);
                        // Counts only items that are both visible and have an id. Items without an
                        // id are neither shown nor counted.
                        collectionIndex++;
                    }


            }

            // Delete existing items if no longer visible
            //
            while (collectionIndex < parentNode.Items.Count()) parentNode.Items.RemoveAt(parentNode.Items.Count - 1);
        }

        TItemMd FindStartItemForStage(TItemMd startItem, string stageText)
        {
            if (startItem != null)
            {
                // The stage text is compared ignoring case. Only a menu item matches directly.
                if (startItem.IsMenu && startItem.ActiveStageStr.Equals(stageText, StringComparison.OrdinalIgnoreCase)) return startItem;

                for (Int32 i = 0; i < startItem.ModelCount(); i++)
                {
                    // Otherwise each direct child is searched with FindProgramOrStageItemFromText,
                    // and the first child that gives a result wins. Null start item or no match
                    // returns null.
                    TItemMd result = TItemMd.FindProgramOrStageItemFromText(startItem.GetModel(i) as TItemMd, stageText);

                    if (result != null) return result;
                }
            }

            return null;
        }



        void UpdateTreeView()
        {
            // Single entry point for rebuilds, used by the filter, stage change, Idle and error
            // updates.
            UpdateVisualTree();
        }


        // Click event handlers
        //
        private void FundamentalButtonExecute()
        {
            // Reopens the item last used in the fundamental subtree, or that subtree's default
            // item.
            ActivateLatestItemInSubTree(TItemMd.FindProgramOrStageItemFromText(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(TActiveStage.Fundamental)));
        }
        //*****************************************************************************
        /// <summary>
        /// Activates the start page
        /// </summary>
        public void ActivateStartPage()
        {
            // Executes the default item of the fundamental stage menu. Does nothing when there is
            // no such menu or no default item.
            TItemMd menu = FindStartItemForStage(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(TActiveStage.Fundamental));
            if (menu != null)
            {
                TItemMd startPage = menu.FindDefaultItem();
                if (startPage != null) startPage.Execute();
            }
        }

        void ActivateLatestItemInSubTree(TItemMd item)
        {
            if (item != null)
            {
                // Prefers the item last executed in this subtree. A latest item with an empty
                // caption is treated as absent, and the default item is used instead. A null item
                // does nothing.
                if (item.LatestItemMd != null && !item.LatestItemMd.Caption.Equals(""))
                    item.LatestItemMd.Execute();
                else
                {
                    TItemMd menu = item.FindDefaultItem();
                    if (menu != null)
                    {
                        menu.Execute();
                    }
                }
            }
        }

        public TItemMd ActiveItem
        {
            get
            {
                return _activeItem;
            }

            set
            {
                // The ItemExecuted event is raised only when the item really changes. Changed
                // raises it again by hand for attached-file updates.
                if (_activeItem != value)
                {
                    _activeItem = value;
                    NotifyNavigationViewEventHandler.Invoke(TNavigationViewEvent.ItemExecuted, this);
                }
            }
        }

        public TActiveStage ActiveStage
        {
            get
            {
                return _activeStage;
            }

            set
            {
                // The empty-Items check lets the first assignment build the tree even when the
                // stage value equals the current one.
                if (_activeStage != value || _items.Count == 0)
                {
                    _activeStage = value;
                    // The tree is rebuilt before the button flags are updated, so bindings
                    // reacting to the flags already see the new subtree.
                    UpdateTreeView();

                    // Example: with stage Examining, AuditButtonsVisible, AuditButton_IsPressed,
                    // ExameningButton_IsPressed and WorkProgramFilterVisible become true and the
                    // other pressed flags false. With Fundamental only FundamentalButton_IsPressed
                    // is true.
                    AuditButtonsVisible = _activeStage == TActiveStage.Planning || _activeStage == TActiveStage.Examining || _activeStage == TActiveStage.Conclusion || _activeStage == TActiveStage.Report;
                    FundamentalButton_IsPressed = _activeStage == TActiveStage.Fundamental;
                    AuditButton_IsPressed = AuditButtonsVisible;
                    PlanningButton_IsPressed = _activeStage == TActiveStage.Planning;
                    ExameningButton_IsPressed = _activeStage == TActiveStage.Examining;
                    ConclusionButton_IsPressed = _activeStage == TActiveStage.Conclusion;
                    ReportingButton_IsPressed = _activeStage == TActiveStage.Report;
                    WorkProgramFilterVisible = ExameningButton_IsPressed;
                    // The PDF link shows only for the Planning stage when the active storage
                    // unit's LocalLanguage is "NOR", compared ignoring case. Without an active
                    // unit it is hidden.
                    AuditProcessPdfLinkVisible = App.auditApp.ActiveStorageUnit != null
                        && App.auditApp.ActiveStorageUnit.LocalLanguage.Equals("NOR", StringComparison.OrdinalIgnoreCase)
                        && PlanningButton_IsPressed;
                }
            }
        }

        private void AuditButtonExecute()
        {
            Log.Msg("{71E3B43E-617D-4181-B2E6-013E9E75C18B}", TLogLevel.llNormal, TLogType.ltInfo, "=> Navigation Audit-button");

            // Searches the literal text "audit" rather than a converted stage, so it finds the
            // item grouping the audit stages.
            ActivateLatestItemInSubTree(TItemMd.FindProgramOrStageItemFromText(GetRootItem(null), "audit"));

            Log.Msg("{3099657D-A66E-4060-8D04-CF738EBD51F2}", TLogLevel.llFull, TLogType.ltInfo, "Navigation Audit-button =>");
        }
        private void PlanningButtonExecute()
        {
            Log.Msg("{F256EF5B-E76F-45E6-B1F2-953CEFF61FF3}", TLogLevel.llNormal, TLogType.ltInfo, "=> Navigation Planning-button");

            ActivateLatestItemInSubTree(TItemMd.FindProgramOrStageItemFromText(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(TActiveStage.Planning)));

            Log.Msg("{CA24819F-B85C-4F34-900A-062D635CEEB5}", TLogLevel.llFull, TLogType.ltInfo, "Navigation Planning-button =>");
        }
        private void ExameningButtonExecute()
        {
            Log.Msg("{F3948442-FF5C-425D-97C0-F5587012A5A2}", TLogLevel.llNormal, TLogType.ltInfo, "=> Navigation Examening-button");

            ActivateLatestItemInSubTree(TItemMd.FindProgramOrStageItemFromText(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(TActiveStage.Examining)));

            Log.Msg("{EEB946CB-48AC-473A-85C0-90419E696CEC}", TLogLevel.llFull, TLogType.ltInfo, "Navigation Examening-button =>");
        }
        private void ConclusionButtonExecute()
        {
            Log.Msg("{8FB7E6B8-3E4A-479F-8295-0A0373D458DF}", TLogLevel.llNormal, TLogType.ltInfo, "=> Navigation Conclusion-button");

            ActivateLatestItemInSubTree(TItemMd.FindProgramOrStageItemFromText(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(TActiveStage.Conclusion)));

            Log.Msg("{47A6380E-A03B-4438-8719-DD77A5AD0ADF}", TLogLevel.llFull, TLogType.ltInfo, "Navigation Conclusion-button =>");
        }
        private void ReportingButtonExecute()
        {
            Log.Msg("{A50DA313-6924-4D9B-B133-0CF4F8E9D40B}", TLogLevel.llNormal, TLogType.ltInfo, "=> Navigation Reporting-button");

            ActivateLatestItemInSubTree(TItemMd.FindProgramOrStageItemFromText(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(TActiveStage.Report)));

            Log.Msg("{C7487553-E0D4-42A1-99A5-424BFA1D80D7}", TLogLevel.llFull, TLogType.ltInfo, "Navigation Reporting-button =>");
        }
        //*****************************************************************************

        //**************************** Treeview functions *****************************
        // Focus control
        //

        NavigationTreeItemWrapper FindNodeFromItem(NavigationTreeItemWrapper startUiNode, TItemMd item)
        {
            // Depth-first, pre-order search for the wrapper whose ItemMd is the given item, by
            // reference. The first match wins.
            if (startUiNode != null)
            {
                if (startUiNode.ItemMd == item) return startUiNode;
            }

            foreach (NavigationTreeItemWrapper childUiNode in startUiNode.Items)
            {
                NavigationTreeItemWrapper result = FindNodeFromItem(childUiNode, item);
                if (result != null) return result;
            }

            return null;
        }

        Boolean CheckCanActivateNode(NavigationTreeItemWrapper startUiNode)
        {
            // Check comodel. Skip if has Sign, do not mark WPs that do not use these routines...
            //
            if (startUiNode.ItemMd is TWpItemMd)
            {
                // if any of menu items are nil, none is work programs
                TWpItemMd wpItemMd = (startUiNode.ItemMd as TWpItemMd);

                wpItemMd.GetModels(out DocumentGeneratorModelUnit.TDocumentGeneratorModel documentGeneratorModel,
                                    out WordProcessorModelUnit.TWordProcessorModel wordProcessorModel);

                if (documentGeneratorModel != null)
                {
                    if (TWpRoutines.GetWpTemplateAttribute(documentGeneratorModel).MakePureWp) return false;
                }

            }
            else if (startUiNode.ItemMd is TReportToWp)
            {
                // Do not allow access for ReportToWp, not handled in this method right now...
                return false;
            }

            return true;
        }

        TItemMd FindForwardMenuItemToFocus(NavigationTreeItemWrapper startUiNode, NavigationTreeItemWrapper currentUiNode, ref bool currentFound)
        {
            // Pre-order walk. After the current node has been passed, the first visible node that
            // may be activated is returned. Example: order R, A, B(current), C(hidden), D gives D.
            // Null means the current node is the last candidate or was never reached.
            if (startUiNode == currentUiNode) currentFound = true;
            else if (currentFound && startUiNode.IsVisible && CheckCanActivateNode(startUiNode)) return startUiNode.ItemMd;

            // Else check children
            foreach (NavigationTreeItemWrapper childUiNode in startUiNode.Items)
            {
                TItemMd result = FindForwardMenuItemToFocus(childUiNode, currentUiNode, ref currentFound);
                if (result != null) return result;
            }

            return null;
        }

        TItemMd FindBackwardMenuItemToFocus(NavigationTreeItemWrapper startUiNode, NavigationTreeItemWrapper currentUiNode, ref bool currentFound, ref TItemMd prevFound)
        {
            // Reaching the current node ends the walk and returns the last candidate seen before
            // it, or null if there was none.
            if (startUiNode == currentUiNode)
            {
                currentFound = true;
                return prevFound;
            }
            else
            {
                // Every visible node that may be activated before the current one overwrites
                // prevFound. Example: order R, A, B, C(current) returns B if B qualifies, or A
                // otherwise. The root itself counts as a candidate.
                if (startUiNode.IsVisible && CheckCanActivateNode(startUiNode)) prevFound = startUiNode.ItemMd;

                // Else check children
                foreach (NavigationTreeItemWrapper childUiNode in startUiNode.Items)
                {
                    TItemMd result = FindBackwardMenuItemToFocus(childUiNode, currentUiNode, ref currentFound, ref prevFound);
                    // Stops at once when the current node was found inside this child, passing its
                    // answer up unchanged.
                    if (currentFound) return result;
                }

                return null;
            }
        }

        public TItemMd GetNextMenuItemToFocus(bool aForward)
        {
            // The anchor is the latest item of the active stage's item. Null is returned when that
            // stage item is missing, has no latest item, the tree is empty, or the latest item has
            // no visible node.
            TItemMd lastActiveMenuItem = TItemMd.FindProgramOrStageItemFromText(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(_activeStage));
            if (lastActiveMenuItem != null)
            {
                if (lastActiveMenuItem.LatestItemMd != null && _items != null && _items.Count > 0 && _items.First() != null)
                {
                    NavigationTreeItemWrapper node = FindNodeFromItem(_items.First(), lastActiveMenuItem.LatestItemMd);
                    if (node != null)
                    {
                        bool found = false;
                        TItemMd prevItemMd = null;

                        if (_items != null && _items.First() != null)
                        {
                            // found and prevItemMd start fresh for each call, so each search
                            // begins with no current node passed and no candidate.
                            if (aForward) return FindForwardMenuItemToFocus(_items.First(), node, ref found);
                            else return FindBackwardMenuItemToFocus(_items.First(), node, ref found, ref prevItemMd);
                        }
                    }
                }
            }

            return null;
        }

        TActiveStage FindParentStageFromItem(TItemMd item)
        {
            // Walks up the Owner chain from the item itself. The first menu whose ActiveStageStr
            // converts to a real stage wins. An owner that is not a TItemMd ends the walk with
            // None.
            while (item != null)
            {
                if (item.IsMenu)
                {
                    TActiveStage stage = TNavigationViewTypesConverter.StrToActiveStage(item.ActiveStageStr);
                    if (stage != TActiveStage.None) return stage;
                }

                if (item.Owner is TItemMd) item = item.Owner as TItemMd;
                else return TActiveStage.None;
            }

            return TActiveStage.None;
        }

        TItemMd FindItemFromCommand(TItemMd startItem, ICommand command)
        {
            if (startItem != null)
            {
                // A command item matches when its CommandName resolves, through
                // App.auditApp.FindCommand, to the same command instance.
                if (startItem is TCommandItemMd && App.auditApp.FindCommand((startItem as TCommandItemMd).CommandName) == command) return startItem;

                // Children are searched last to first, so when two sibling subtrees hold the same
                // command, the later one is returned.
                for (Int32 i = startItem.ModelCount() - 1; i >= 0; i--)
                {
                    TItemMd result = FindItemFromCommand(startItem.GetModel(i) as TItemMd, command);
                    if (result != null) return result;
                }

            }

            return null;
        }

        NavigationTreeItemWrapper FindActiveNodeFromCommand(NavigationTreeItemWrapper startNode, ICommand command)
        {
            // A null start node means search from the first top-level node. Unlike
            // FindItemFromCommand, children are visited first to last.
            if (startNode != null)
            {
                if (startNode.ItemMd != null && startNode.ItemMd is TCommandItemMd)
                {
                    if (App.auditApp.FindCommand((startNode.ItemMd as TCommandItemMd).CommandName) == command) return startNode;
                }
            }
            else return FindActiveNodeFromCommand(_items.First(), command);


            for (Int32 i = 0; i <= startNode.Items.Count - 1; i++)
            {
                NavigationTreeItemWrapper result = FindActiveNodeFromCommand(startNode.Items[i], command);
                if (result != null) return result;
            }

            return null;
        }

        TActiveStage GetCommandsActiveStage(ICommand command)
        {
            // Unknown commands, or a tree with no unit, give None. MarkNodeInTree then leaves the
            // stage alone.
            TItemMd item = FindItemFromCommand(GetRootItem(null), command);
            if (item != null) return FindParentStageFromItem(item);
            else return TActiveStage.None;
        }

        string GetTreeHeaderText(TItemMd itemMd)
        {
            // Collects the captions of stage menus from the item up to the root, outermost first,
            // joined by " - ". Example: an item under an Examining menu inside an Audit menu gives
            // "Audit - Examining". A null item gives "".
            string headertext = "";

            while (itemMd != null)
            {
                if (itemMd.IsMenu && itemMd.ActiveStageStr != "")
                {
                    if (headertext == "")
                        headertext = itemMd.Caption;
                    else
                        headertext = itemMd.Caption + " - " + headertext;
                }

                if (itemMd.Owner is TItemMd) itemMd = itemMd.Owner as TItemMd;
                else return headertext;
            }

            return "";
        }

        void MarkNodeInTree(ICommand command)
        {
            // Erase old selection
            //
            NavigationTreeItemWrapper oldNode = _lastNode;

            NavigationTreeItemWrapper foundNode = null;
            // Find out who to mark in tree
            //

            TActiveStage activeStage;
            if (command != null)
            {
                activeStage = GetCommandsActiveStage(command);
                if (activeStage != TActiveStage.None)
                {
                    // The stage is set before the node search, so the tree already holds that
                    // stage's subtree when FindActiveNodeFromCommand walks it.
                    ActiveStage = activeStage;
                    foundNode = FindActiveNodeFromCommand(null, command);
                }
            }
            else
            {
                // With no command, the stage comes from whatever was executed last anywhere under
                // the root.
                activeStage = FindParentStageFromItem(GetRootItem(null).LatestItemMd);
                if (activeStage != TActiveStage.None)
                {
                    ActiveStage = activeStage;
                    if (_items.Count > 0) foundNode = FindNodeFromItem(_items.First(), GetRootItem(null).LatestItemMd);
                }
            }

            // The snapshot is taken even when no stage or node was found, so Idle does not retry
            // the same marking on every pass.
            _latestTopItemMd = GetRootItem(null).LatestItemMd;
            if (foundNode != null) Selected = foundNode;

            if (GetRootItem(null) != null)
            {
                TItemMd activeItem = GetRootItem(null).LatestItemMd;
                if (activeItem != null)
                {
                    Caption = GetTreeHeaderText(GetRootItem(null).LatestItemMd);
                    ActiveItem = activeItem;
                }
                else
                    Caption = "";

                string headerText = "";
                if (activeItem != null)
                {
                    headerText = activeItem.Caption;
                    // A note is appended to the header when the access manager denies access to
                    // the item's id. Otherwise a different note is appended when the user has the
                    // file locked. Without an access manager only the lock check applies.
                    if (_lastVisibleStorageUnit.AccessManager != null && !_lastVisibleStorageUnit.AccessManager.HasAccess(activeItem.Id))
                    {
                        headerText += " (Ingen åtkomst)";
                    }
                    else if (_lastVisibleStorageUnit.UserHasLockedFile)
                    {
                        headerText += " (Ingen åtkomst - Filen är låst och kan inte redigeras)";
                    }
                    // The owner's caption is prefixed unless the owner is a stage menu or is
                    // captioned "data". Example: item "Cash" owned by a plain group "Assets" gives
                    // "Assets - Cash".
                    if (activeItem.Owner != null && activeItem.Owner is TItemMd && (!(activeItem.Owner as TItemMd).IsMenu || (activeItem.Owner as TItemMd).ActiveStageStr == "")
                        && !(activeItem.Owner.Caption == "data"))
                        headerText = activeItem.Owner.Caption + " - " + headerText;

                }

                App.auditApp.MainForm.HeaderText = headerText;

                // Refreshes the previously marked node so its status reflects the new latest item,
                // then remembers the current selection for the next call.
                if (oldNode != null) oldNode.UpdateTreeNode(_lastVisibleStorageUnit, GetRootItem(null).LatestItemMd);
                _lastNode = Selected;
            }


        }

        public void Idle()
        {
            // Runs repeatedly. It does nothing while file handling is not allowed or no unit is
            // shown.
            AuditStorageUnit.TAuditStorageUnit asu = _lastVisibleStorageUnit;

            if (App.auditApp != null && (!App.auditApp.AppStatusSet.HasFlag(TApplicationStatusSet.FileHandlingNotAllowed)) && asu != null)
            {
                // Detect menu markers and update header text...
                if (GetRootItem(null) != null && _latestTopItemMd != GetRootItem(null).LatestItemMd) MarkNodeInTree(null);

                if (GetRootItem(null) != null)
                {
                    // The root's Idle runs only when the unit asks for a status refresh, as the
                    // filter does, or when model changes are pending.
                    if (asu.UpdatedTreeStatusNeeded || _modelIsUpdated != 0) GetRootItem(null).Idle(asu);
                }
                if (_modelIsUpdated != 0)
                {
                    // Pending changes from Changed are applied here in one rebuild. The flags are
                    // cleared only afterwards.
                    UpdateTreeView();
                    _modelIsUpdated = 0;
                }

                // "Recalculate" Sign / Revision status
                if (_items.Count > 0) _items.First().UpdateTreeNodeRecursive(asu, GetRootItem(null).LatestItemMd);
            }
        }
        // This is default welcome page / document structure
        //
        public void SetDefaultPage()
        {
            // Executes the root's latest item, or its default item when there is none.
            ActivateLatestItemInSubTree(GetRootItem(null));
        }
        #endregion

        /// <summary>
        /// Gets the WorkPaperFilter
        /// </summary>
        public TWorkPaperFilterOptions WorkPaperFilter
        {
            get
            {
                // Holds the value cast from ActiveFilterIndex. Its initial value is the enum
                // default until the index first changes.
                return _workPaperFilter;
            }
        }

        void ActivateStorageUnitInTree(AuditStorageUnit.TAuditStorageUnit storageUnit)
        {
            if (storageUnit != null)
            {

                // Set first, because SetDefaultPage, the button command and GetRootItem(null) all
                // read the shown unit.
                _lastVisibleStorageUnit = storageUnit;
                if (storageUnit.GetTreeModel(false) == null)
                {
                    // A unit without a tree model gets one inserted and opens its default page. An
                    // existing tree reopens the fundamental stage instead.
                    storageUnit.InsertTreeModel();
                    SetDefaultPage();
                }
                else
                {
                    FundamentalButtonCommand.Execute(null);
                }

                // Subscribes this view model to the unit's model so Changed receives item updates.
                // ClearTree removes the subscription.
                storageUnit.ModelManager.RegisterObserverToModel(storageUnit.ModelManager.Model.GetAddress(), this, true);
                GenerateMenuFromNavigationTree();

                // Assigning index 1 rebuilds the tree and flags a status refresh only when the
                // index was not already 1.
                ActiveFilterIndex = 1 /* Posts with accounts or notes... */;
            }            
            else
            {
                // A null unit only drops the selection. The tree is left as ClearTree left it.
                Selected = null;
            }
        }

        public void ObserverNotification(string msg, ref Object sender)
        {
            // Every message is ignored while file handling is not allowed.
            if (App.auditApp != null && (!App.auditApp.AppStatusSet.HasFlag(TApplicationStatusSet.FileHandlingNotAllowed)))
            {
                if (msg.Equals("PreAuditStorageUnitDelete") || msg.Equals("PreActiveStorageUnitChanged"))
                {
                    // Clears only when the message concerns the unit currently shown, so messages
                    // about other units leave the tree alone.
                    if (sender == _lastVisibleStorageUnit && _lastVisibleStorageUnit != null) ClearTree();
                }
                else if (msg.Equals("PostActiveStorageUnitChanged"))
                {
                    AuditStorageUnit.TAuditStorageUnit asu = sender as AuditStorageUnit.TAuditStorageUnit;
                    // While reading, the new unit is only remembered. Activating it then would
                    // build a tree from a unit still being read.
                    if (_isReadingStorageUnit) _readingStorageUnit = asu;
                    else ActivateStorageUnitInTree(asu);
                }
                else if (_isReadingStorageUnit != (App.auditApp.AppStatusSet.HasFlag(TApplicationStatusSet.WaitingForIdle)))
                {
                    _isReadingStorageUnit = (App.auditApp.AppStatusSet.HasFlag(TApplicationStatusSet.WaitingForIdle));

                    if (_isReadingStorageUnit) _readingStorageUnit = null;
                    else
                    {
                        if (_readingStorageUnit != null) ActivateStorageUnitInTree(_readingStorageUnit as AuditStorageUnit.TAuditStorageUnit);
                        else ActivateStorageUnitInTree(App.auditApp.ActiveStorageUnit);
                    }
                }
            }

        }

        // -------------------------- Treeview Drag N Drop ------------------------------
        //
        public void DroppedFilenames(NavigationTreeItemWrapper targetNode, string[] droppedFilenames)
        {
            // For each dropped file a dialog decides how it is attached. A cancelled dialog or a
            // null target node skips the file. The three outcomes are an added file, an external
            // reference with -1, or a default reference.
            foreach (string s in droppedFilenames)
            {
                string Caption = "";
                bool AddSuccess = false;
                bool ExternalFile = false;
                if (TAttachExternalFileForm.ShowDlg(s, ref Caption, ref AddSuccess, ref ExternalFile))
                {
                    if (targetNode != null)
                    {
                        // The attached files extender lives on the target's item model and is
                        // created when it is missing.
                        TAttachedFilesExtender attachedFilesExtender = TMvUtil.GetOrCreateAttachedFilesExtender(targetNode.ItemMd);
                        if (AddSuccess)
                            attachedFilesExtender.AddFile(s, Caption, AddSuccess);
                        else if (ExternalFile)
                        {
                            attachedFilesExtender.AddFileReference(s, Caption, -1);
                        }
                        else
                        {
                            attachedFilesExtender.AddFileReference(s, Caption);
                        }
                    }
                }
            }
        }
        //

        private ICommand showMissionControlCommand;

        private void DeleteWpCommandExecute()
        {
            // Log entry and call count with fixed ids.
            Log.Msg("{71E7DE20-BF04-4B05-B12A-BF4F22194EA9}", TLogLevel.llNormal, TLogType.ltInfo, "=> DeleteWpCommandExecute");
            LogFunctionCount.Add("{39C14DC8-96FB-4C90-B3B6-416AED180A8B}");


            TAuditStorageUnit asu = _lastVisibleStorageUnit;
            // Nothing is changed unless the user answers Yes.
            MessageBoxResult result = MessageBox.Show(Resources.NavigationView_DeleteWpModelQuestion, Resources.MessageBox_Confimation_Header, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                
                TWordProcessorModel wordProcessorModel = null;
                TDocumentGeneratorModel documentGeneratorModel = null;
                (Selected.ItemMd as TWpItemMd).GetModels(out documentGeneratorModel, out wordProcessorModel);

                // Only a work program, with a word processor model and no document generator
                // model, is deleted. Other selections do nothing after confirmation.
                if (documentGeneratorModel == null && wordProcessorModel != null)
                {
                    String uid = TWpRoutines.GetWpAttribute(wordProcessorModel).UniqueGuid;

                    // Break access link
                    if (asu.AccessManager != null && asu.AccessManager.FileShared())
                    {
                        // In a shared file, an access entry created in this session is deleted
                        // outright. An older entry is instead flagged Removed.
                        if (asu.AccessManager.HasAccess(uid) && asu.AccessManager.Find(uid).NewItem)
                        {
                            asu.DeleteAccessItem(uid, true);
                        }
                        else
                            asu.AccessManager.Find(uid).Removed = true;
                    }

                    // Must be work program, not Sign document
                    asu.WpModelManager.DeleteModel(wordProcessorModel.Identifier);
                }

            }

            Log.Msg("{08326D7C-1AF3-42AD-9B5F-9D35458019A9}", TLogLevel.llFull, TLogType.ltInfo, "DeleteWpCommandExecute =>");
        }

        private bool CanDeleteWp()
        {
            // Enables deletion only for a selected work program in a shown unit. With an access
            // manager, the user also needs access to the item's id and must not have the file
            // locked.
            TWordProcessorModel wordProcessorModel = null;
            TDocumentGeneratorModel documentGeneratorModel = null;
            TAuditStorageUnit asu = _lastVisibleStorageUnit;

            if (_lastVisibleStorageUnit == null
                || Selected == null
                || Selected.ItemMd == null
                || !(Selected.ItemMd is TWpItemMd)) return false;

            (Selected.ItemMd as TWpItemMd).GetModels(out documentGeneratorModel, out wordProcessorModel);

            // Only a work program has a word processor model and no document generator model.
            if (documentGeneratorModel != null || wordProcessorModel == null) return false;
            else if (_lastVisibleStorageUnit.AccessManager != null)
                return _lastVisibleStorageUnit.AccessManager.HasAccess(Selected.ItemMd.Id) && !_lastVisibleStorageUnit.UserHasLockedFile;
            else return true; // No access system not shared
        }

        private void ExpandAllCommandExecute()
        {
            // Log entry and call count with fixed ids.
            Log.Msg("{C812E373-1EFE-4674-BC9B-14FB00F77F19}", TLogLevel.llNormal, TLogType.ltInfo, "=> ExpandAllCommandExecute");
            LogFunctionCount.Add("{5B57EDFD-8156-4C56-BD1A-9A8686D60D21}");

            // The stage menu check only gates the call. The expansion is applied to every node in
            // Items.
            TItemMd activeMenu = FindStartItemForStage(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(_activeStage));

            if (activeMenu != null)
            {
                SetAllItemsIsExpanded(Items, true);
            }

            Log.Msg("{FF480944-5793-4149-AA15-1D31CD8D3633}", TLogLevel.llFull, TLogType.ltInfo, "ExpandAllCommandExecute =>");
        }

        private void CollapseAllCommandExecute()
        {
            // Log entry and call count with fixed ids.
            Log.Msg("{6D660C8C-73AD-4B69-9744-0B80B8E14BB1}", TLogLevel.llNormal, TLogType.ltInfo, "=> CollapseAllCommandExecute");
            LogFunctionCount.Add("{283461B5-669A-4210-AA1B-5DB0A81D3DD1}");

            TItemMd activeMenu = FindStartItemForStage(GetRootItem(null), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(_activeStage));

            if (activeMenu != null)
            {
                SetAllItemsIsExpanded(Items, false);
            }

            Log.Msg("{8B77AE16-E50D-4009-B9DF-3834C1B96F52}", TLogLevel.llFull, TLogType.ltInfo, "CollapseAllCommandExecute =>");

        }

        private void SetAllItemsIsExpanded(IEnumerable<NavigationTreeItemWrapper> items, bool isExpanded)
        {
            // Recurses through all levels, so every wrapper gets the same IsExpanded value.
            foreach (NavigationTreeItemWrapper item in items)
            {
                item.IsExpanded = isExpanded;
                SetAllItemsIsExpanded(item.Items, isExpanded);
            }
        }

        // IObserver method.
        //
        public void Changed(IObserverMessage msg)
        {
            // Looks up the model in the application's active unit, not in _lastVisibleStorageUnit.
            // A non-item model only flags a form change, which Idle turns into a rebuild.
            TAuditStorageUnit asu = App.auditApp.ActiveStorageUnit;

            if (!(asu.ModelManager.GetModelWithAddress(msg.GetAddress()) is TItemMd)) _modelIsUpdated |= ModelUpdates.FormMdChanged;
            else
            {
                TItemMd itemMd = asu.ModelManager.GetModelWithAddress(msg.GetAddress()) as TItemMd;

                if (itemMd != null)
                {
                    TObserverEvent mde = msg.GetEvent();

                    // Events other than Changed are ignored.
                    if (mde != TObserverEvent.Changed)
                    {
                    }
                    else if (msg.GetMsgStr().Equals("Attached files updated") && _activeItem != null && _activeItem == itemMd)
                    {
                        // For the active item, an attached-files update re-raises ItemExecuted, so
                        // listeners reload it, and refreshes just its node.
                        NotifyNavigationViewEventHandler.Invoke(TNavigationViewEvent.ItemExecuted, this);

                        NavigationTreeItemWrapper node = FindNodeFromItem(_items.First(), _activeItem);
                        if (node != null) node.UpdateTreeNode(asu, GetRootItem(null).LatestItemMd);
                    }
                    else if (msg.GetMsgStr().Equals("Item visibile updated")) _modelIsUpdated |= ModelUpdates.ItemMdChanged;
                    else if (msg.GetMsgStr().Equals(string.Empty)) _modelIsUpdated |= ModelUpdates.ItemMdChanged;
                    else
                    {
                        // Any other message refreshes only the one affected node, without a
                        // rebuild.
                        if (_items.Count > 0)
                        {
                            NavigationTreeItemWrapper node = FindNodeFromItem(_items.First(), itemMd);
                            if (node != null) node.UpdateTreeNode(asu, GetRootItem(null).LatestItemMd);
                        }
                    }

                }

            }

        }

        /// <summary>
        /// Name this observer reports to the model layer.
        /// </summary>
        public string GetObserverName() => "NavigationViewModel";

        //
        public void Dispose()
        {
            // The application registration is removed only while file handling is allowed. The
            // error view registration is always removed.
            if (App.auditApp != null && !App.auditApp.AppStatusSet.HasFlag(TApplicationStatusSet.FileHandlingNotAllowed))
                App.auditApp.UnregisterObserver(this);

            TRegisterError.GetInstance().UnregisterView(this);
        }

        public void ErrorsUpdated()
        {
            // Error changes rebuild the tree at once rather than waiting for Idle.
            UpdateTreeView();
        }
    }


}
