// The rows of the document list dialog's tree (AuditDocumentListViewModel names them; no part holds them): group
// rows (DocumentListItem), linked or word-processor documents (AttachedItem) and the archive's physical files
// (PhysicalFile). Only the documents can be ticked; ticking one tells the view model.
using System;
using System.Collections.ObjectModel;
using AttachedFileExtenderUnit;
using ExternalDocumentUnit;
using MvNavigationTreeUnit;
using WeltaTix.Classes;
using WordProcessorModelUnit;

namespace WeltaTix.Dialogs.AuditDocumentListDlg
{
    public class DocumentListItem : BaseNotifyChange
    {
        readonly AuditDocumentListViewModel owner;
        string description; bool selected;

        public DocumentListItem(AuditDocumentListViewModel owner, string description, bool isLink)
        {
            this.owner = owner; this.description = description; IsLink = isLink;
        }

        public ObservableCollection<DocumentListItem> Items { get; } = new ObservableCollection<DocumentListItem>();
        public string Description { get => description; set { description = value; NotifyChanged("Description"); } }
        public bool IsLink { get; }
        public virtual bool IsSelectable => false;
        public bool Selected
        {
            get => selected;
            set { if (selected == value) return; selected = value; NotifyChanged("Selected"); owner?.SelectedItemsChanged(); }
        }
    }

    public class AttachedItem : DocumentListItem
    {
        public AttachedItem(AuditDocumentListViewModel owner, string description, string year, bool isLink, DateTime lastUpdated, TItemMd modelItem)
            : base(owner, description, isLink) { Year = year; LastUpdated = lastUpdated; ModelItem = modelItem; }
        public string Year { get; }
        public DateTime LastUpdated { get; }
        public TItemMd ModelItem { get; }
        public TAttachedFile AttachedFile { get; set; }
        public TWordProcessorModel WpModel { get; set; }
        public override bool IsSelectable => true;
    }

    public class PhysicalFile : DocumentListItem
    {
        public PhysicalFile(AuditDocumentListViewModel owner, string description, string year, bool isLink, DateTime lastUpdated, TExternalDocument externalDocument)
            : base(owner, description, isLink) { Year = year; LastUpdated = lastUpdated; ExternalDocument = externalDocument; }
        public string Year { get; }
        public DateTime LastUpdated { get; }
        public TExternalDocument ExternalDocument { get; }
        public override bool IsSelectable => true;
    }
}
