using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using MvModelUnit;
using MvUtilsUnit;
using AttachedFileExtenderUnit;
using AuditStorageUnit;
using WordProcessorModelUnit;
using DocumentGeneratorModelUnit;
using CompDataUnit;
using AuditWpRoutinesUnit;
using AuditWpAttributeUnit;

namespace WeltaTix.Classes
{
    /// <summary>
    /// Holds only the model address and looks the model up again on each access, so the tree does
    /// not keep a reference to the model item.
    /// </summary>
    public class NavigationTreeItemWrapper : INotifyPropertyChanged
    {
        public enum AccessLevelType
        {
            NoAccess,
            FullAccess,
            OnlyAccessToFileShare
        }

        MvModelUnit.TModelManager _modelManager = null;
        string itemMdAddr = "";

        NavigationTreeItemWrapper _parent;
        string _caption;
        TItemType _itemType;
        TStatus _status;
        AccessLevelType _accessLevel = AccessLevelType.FullAccess;

        bool _isSelected = false;
        bool _dataExists = false;
        bool _hasAttatchments = false;
        bool _isWpCurrYear = false;
        bool _isWpPrevYear = false;
        bool _isWpWarnYear = false;

        ObservableCollection<NavigationTreeItemWrapper> _items =
            new ObservableCollection<NavigationTreeItemWrapper>();

        public NavigationTreeItemWrapper(TBaseAppStorageUnit appStorageUnit, NavigationTreeItemWrapper parent, TItemMd itemMd)
        {
            if (itemMd != null)
            {
                _modelManager = itemMd.ModelManager;
                itemMdAddr = itemMd.GetAddress().GetAsString();
            }
            // itemMd is dereferenced here even when it was null above, so a null item throws here.
            _caption = itemMd.Caption;
            _parent = parent;
            _accessLevel = GetAccessLevel(appStorageUnit,itemMd);
        }

        private AccessLevelType GetAccessLevel(TBaseAppStorageUnit appStorageUnit, TItemMd itemMd)
        {
            // Order matters: a locked file denies access before the access manager is asked, and a
            // missing manager grants full access.
            if (appStorageUnit == null) return AccessLevelType.NoAccess;
            TAuditStorageUnit asUnit = (TAuditStorageUnit)appStorageUnit;
            if (asUnit != null)
            { 
                if (asUnit.UserHasLockedFile) return NavigationTreeItemWrapper.AccessLevelType.NoAccess;
                if (asUnit.AccessManager == null) return NavigationTreeItemWrapper.AccessLevelType.FullAccess;
                if (asUnit.AccessManager.HasAccess(itemMd.Id)) return NavigationTreeItemWrapper.AccessLevelType.FullAccess;
                // Assignment entry forms stay reachable for file sharing when other access is
                // denied.
                if ((itemMd is TMvFormItemMd) && ((TMvFormItemMd)itemMd).AuditFormMdStr.Equals("TMvAssignmentEntryModel"))
                    return NavigationTreeItemWrapper.AccessLevelType.OnlyAccessToFileShare;
            }
            return AccessLevelType.NoAccess;
        }

        /// <summary>
        /// returns 0 for current year, 1=prev year, 2 =>
        /// </summary>
        private int GetWpYear(TItemMd itemMd)
        {
            if (itemMd is TWpItemMd)
            {
                if (((TWpItemMd)itemMd).WpMdType == TWpMdType.wptWp)
                {
                    TDocumentGeneratorModel dg = null;
                    TWordProcessorModel wp = null;
                    ((TWpItemMd)itemMd).GetModels(out dg, out wp);
                    if (wp != null)
                    {
                        var attr = TWpRoutines.GetWpAttribute(wp);
                        if (attr.IsConnectedToFinancialYear)
                        {
                            switch (attr.FinancialYearIndex)
                            {
                                case 0: return 0;//current
                                case 1: return 1;//prev
                                default: return 2;//prev prev ... etc.
                            }
                        }
                    }
                }
            }
            return -1;
        }

        public void UpdateTreeNode(TBaseAppStorageUnit appStorageUnit, TItemMd activeTreeMd)
        {
            TItemMd itemMd = ItemMd;
            if(itemMd!=null)
            {
                Caption = itemMd.Caption;
                ItemType = itemMd.ItemType;
                Status = itemMd.Status;
                DataExists = itemMd.DataExist;
                TAttachedFilesExtender ext = TMvUtil.GetAttachedFilesExtender(itemMd);
                HasAttatchments = (ext != null && ext.Count > 0);
                int wpYear = GetWpYear(itemMd);
                IsWpCurrYear = wpYear == 0;
                IsWpPrevYear = wpYear == 1;
                IsWpWarnYear = wpYear == 2;
                // Year index 0 asks for the end financial year with offset 1, so the caption
                // becomes, for example, "Name[...]" with that year.
                if ((itemMd is TWpItemMd) && wpYear != -1 && wpYear > -1 && wpYear < 3)
                    Caption = Caption + "[" + TCompData.GetEndFinancialYear(appStorageUnit, wpYear + 1) + "]";
                IsSelected = itemMd == activeTreeMd;
                AccessLevel = GetAccessLevel(appStorageUnit,itemMd);
            }
        }

        public void UpdateTreeNodeRecursive(TBaseAppStorageUnit appStorageUnit, TItemMd activeTreeMd)
        {
            UpdateTreeNode(appStorageUnit, activeTreeMd);
            foreach (NavigationTreeItemWrapper n in _items)
                n.UpdateTreeNodeRecursive(appStorageUnit, activeTreeMd);
        }
        
        public TItemMd ItemMd
        {
            // Throws if the wrapper was built without a model manager.
            get { return (TItemMd)_modelManager.GetModelWithAddress(itemMdAddr); }
        }

        public ObservableCollection<NavigationTreeItemWrapper> Items
        {
            get { return _items; }
        }

        public NavigationTreeItemWrapper Parent
        {
            get { return _parent; }
        }

        public string Caption
        {
            get { return _caption; }
            set
            {
                if (_caption != value)
                {
                    _caption = value;
                    NotifyChanged("Caption");
                }
            }
        }

        public TItemType ItemType
        {
            get { return _itemType; }
            set
            {
                if (_itemType != value)
                {
                    _itemType = value;
                    NotifyChanged("ItemType");
                }
            }
        }

        public bool IsWpCurrYear
        {
            get { return _isWpCurrYear; }
            set
            {
                if (_isWpCurrYear != value)
                {
                    _isWpCurrYear = value;
                    NotifyChanged("IsWpCurrYear");
                }
            }
        }

        public bool IsWpPrevYear
        {
            get { return _isWpPrevYear; }
            set
            {
                if (_isWpPrevYear != value)
                {
                    _isWpPrevYear = value;
                    NotifyChanged("IsWpPrevYear");
                }
            }
        }

        public bool IsWpWarnYear
        {
            get { return _isWpWarnYear; }
            set
            {
                if (_isWpWarnYear != value)
                {
                    _isWpWarnYear = value;
                    NotifyChanged("IsWpWarnYear");
                }
            }
        }
        public TStatus Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    NotifyChanged("Status");
                }
            }
        }

        public bool DataExists
        {
            get { return _dataExists; }
            set
            {
                if (_dataExists != value)
                {
                    _dataExists = value;
                    NotifyChanged("DataExists");
                }
            }
        }

        public bool HasAttatchments
        {
            get { return _hasAttatchments; }
            set
            {
                if (_hasAttatchments != value)
                {
                    _hasAttatchments = value;
                    NotifyChanged("HasAttatchments");
                }
            }
        }

        public bool IsExpanded
        {
            get { return ItemMd.Expanded; }
            set
            {
                if (ItemMd.Expanded != value)
                {
                    ItemMd.Expanded = value;
                    NotifyChanged("IsExpanded");
                }

                // Expanding a node also expands every ancestor, so the node becomes visible.
                if (ItemMd.Expanded && _parent != null)
                    _parent.IsExpanded = true;
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    NotifyChanged("IsSelected");
                    // Selecting an item runs its model's Execute; setting the same value again
                    // does nothing.
                    if (_isSelected)
                        ItemMd.Execute();
                }
            }
        }

        public bool IsVisible
        {
            get
            {
                if (_parent == null) return true;
                else return (_parent.IsExpanded && _parent.IsVisible);
            }
        }

        public AccessLevelType AccessLevel
        {
            get{return _accessLevel;}
            set
            {
                if (_accessLevel != value)
                {
                    _accessLevel = value;
                    NotifyChanged("AccessLevel");
                }
            }
        }
        #region INotifyPropertyChanged Members

        /**************************INotifyPropertyChanged**********************************/
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string propertyName)
        {
            // An empty name throws rather than raising a change notice for all properties.
            if (string.IsNullOrEmpty(propertyName)) throw new ArgumentNullException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
