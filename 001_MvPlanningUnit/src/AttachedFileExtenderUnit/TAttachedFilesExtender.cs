/*
 * Keeps an ordered list of attached items for one model owner, wraps adding, inserting, deleting
 * and extracting them, and after most changes sends the owner's observers a model-data-changed
 * message carrying the owner's address. Init must set the owner before any change is made, because
 * every notification dereferences FOwnerMd, which the constructor leaves null. Save writes one
 * "ext-file" child per item in list order, and Load reads such children back in document order.
 * Add and Insert make this extender the item's owner, and Extract clears it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using BaseAppStorageUnit;
using MvModelUnit;
using MvUtilsUnit;
using Borland.Vcl;

namespace AttachedFileExtenderUnit
{
    [TUnitName("AttachedFileExtenderUnit")]
    public partial class TAttachedFilesExtender : IMvExtender, IDisposable
    {
        internal TMd FOwnerMd;
        internal TObjectList FExternalList;
        public const string cAttachedFilesUpdated = "Attached files updated";

        internal TAttachedFile GetAttachedFile(int I)
        {
            return (TAttachedFile)FExternalList.get_Items(I);
        }

        internal int GetCount()
        {
            return FExternalList.Count;
        }

        /// <summary>
        /// Lets an owned item report its own edits, which are passed on as the same notification
        /// the list raises.
        /// </summary>
        internal void ChildChanged()
        {
            DoAttachedFilesChanged();
        }

        internal void DoAttachedFilesChanged()
        {
            FOwnerMd.NotifyObservers(new TObserverMessage(TObserverEvent.oeModelDataChanged, FOwnerMd.GetAddress(), cAttachedFilesUpdated));
        }

        internal TBaseAppStorageUnit GetAppStorageUnit()
        {
            return TMvUtil.GetAppStorageUnitFromModel(FOwnerMd);
        }

        public TAttachedFilesExtender()
        {
            FOwnerMd = null;
            FExternalList = new TObjectList();
        }

        protected internal bool Disposed_;

        /// <summary>
        /// The Disposed_ flag makes repeated Dispose or Free calls free the list only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FExternalList.Free();
                Disposed_ = true;
            }
        }

        public int Count { get { return GetCount(); } }

        [IndexerName("AttachedFiles")]
        public TAttachedFile this[int I] { get { return GetAttachedFile(I); } }

        public TBaseAppStorageUnit AppStorageUnit { get { return GetAppStorageUnit(); } }

        /// <summary>
        /// The fixed identifier string names this extender kind, and GetUniqueId returns the same
        /// value, so an instance and its type report one identity.
        /// </summary>
        public static string GetUniqueExtenderId() { return "{E7CB1142-CE0C-48DA-B0F6-8F4BB7A94458}"; }

        public int Add(TAttachedFile AttachedFile)
        {
            // Returns the position the list assigned. The owner is set after the item is added and
            // before observers are told.
            int contClass = FExternalList.Add(AttachedFile);
            AttachedFile.Owner = this;
            DoAttachedFilesChanged();
            return contClass;
        }

        public void AddFile([In] string FileName, [In] string Description, bool AsLink)
        {
            // The default value of each options type only chooses a constructor overload. A
            // non-link file gets year 0 and an empty string.
            if (AsLink)
                FExternalList.Add(new TAttachedFile(this, FileName, Description, default(TAttachedFile.LinkOptions)));
            else
                FExternalList.Add(new TAttachedFile(this, FileName, Description, 0, System.String.Empty, default(TAttachedFile.ExternalFileOptions)));
            DoAttachedFilesChanged();
        }

        public void AddFileReference([In] string FileName, [In] string Description, [DefaultParameterValue(0)] int Year)
        {
            FExternalList.Add(new TAttachedFile(this, FileName, Description, Year, System.String.Empty, default(TAttachedFile.ExternalFileReferenceOptions)));
            DoAttachedFilesChanged();
        }

        public void AddUrl([In] string Url, [In] string Description)
        {
            FExternalList.Add(new TAttachedFile(this, Url, Description, default(TAttachedFile.UrlOptions)));
            DoAttachedFilesChanged();
        }

        public void AddReference([In] string UniqueId, [In] string Description)
        {
            FExternalList.Add(new TAttachedFile(this, UniqueId, Description, default(TAttachedFile.ReferenceOpenOptions)));
            DoAttachedFilesChanged();
        }

        public void ValidateLinks()
        {
            const int contInt = 0;
            // The loop runs Count times, counting exprnIdxs down to zero. For example, with Count
            // 3, _cont_len is 2 and indices 0, 1 and 2 are visited. With Count 0, _cont_len is -1
            // and the loop is skipped.
            int _cont_len = this.Count - 1;
            int _cont_iter = contInt;
            if (_cont_iter <= _cont_len)
            {
                int exprnIdxs = _cont_len + 1;
                do
                {
                    this[_cont_iter].ValidateLink();
                    ++_cont_iter;
                } while (unchecked(--exprnIdxs != 0));
            }
        }

        public void Clear()
        {
            // Each Delete(0) sends its own notification, and one more follows, so clearing n items
            // notifies n+1 times. An empty list still notifies once.
            while (Count > 0)
                Delete(0);
            DoAttachedFilesChanged();
        }

        public void Delete(int Index)
        {
            // On an empty list nothing is removed and nothing is sent. Otherwise the index goes
            // straight to the list.
            if (FExternalList.Count > 0)
            {
                FExternalList.Delete(Index);
                DoAttachedFilesChanged();
            }
        }

        public void DeleteAllReferences()
        {
            // Walks backwards so a deletion never shifts an index still to be visited. For
            // example, with three items where 0 and 1 are links, i=2 is kept, then 1 and 0 are
            // deleted.
            for (int i = Count - 1; i >= 0; i--)
            {
                TAttachedFile attachedFile = this[i];
                if (attachedFile.IsLink || attachedFile.IsExternalFileReference() || attachedFile.IsUrl())
                    Delete(i);
            }
        }

        public TAttachedFile Extract(TAttachedFile AttachedFile)
        {
            TAttachedFile result = FExternalList.Extract(AttachedFile) as TAttachedFile;
            // The owner is cleared only when the list hands an item back. Otherwise null is
            // returned and nothing changes.
            if (result != null)
            {
                result.Owner = null;
            }
            return result;
        }

        public int IndexOf(TAttachedFile AttachedFile)
        {
            return FExternalList.IndexOf(AttachedFile);
        }

        public void Insert(int Index, TAttachedFile AttachedFile)
        {
            FExternalList.Insert(Index, AttachedFile);
            AttachedFile.Owner = this;
            DoAttachedFilesChanged();
        }

        public string GetUniqueId()
        {
            return GetUniqueExtenderId();
        }

        public void Init(TMd Md)
        {
            FOwnerMd = Md;
        }

        public object GetAsObject()
        {
            return this;
        }

        public void Save(IXMLNode ParentElement)
        {
            const int contInt = 0;
            int _cont_len = this.Count - 1;
            int _cont_iter = contInt;
            if (_cont_iter <= _cont_len)
            {
                int exprnIdxs = _cont_len + 1;
                do
                {
                    // Each item writes into its own new child element, appended after any children
                    // the parent already has.
                    IXMLNode extFileElement = ParentElement.AddChild("ext-file", -1);
                    this[_cont_iter].Save(extFileElement);
                    ++_cont_iter;
                } while (unchecked(--exprnIdxs != 0));
            }
        }

        public void Load(IXMLNode ParentElement)
        {
            IXMLNode childElement = ParentElement.GetChildNodes().First();
            if (childElement != null)
            {
                TAttachedFile attachedFile;
                do
                {
                    // Children with any other name are skipped. Existing items are kept, so
                    // loading twice appends the same items again. Load sends no change
                    // notification.
                    if (childElement.GetLocalName() == "ext-file")
                    {
                        // The item is built with this extender passed in before it reads its own
                        // data from the element.
                        attachedFile = new TAttachedFile(this);
                        attachedFile.Load(childElement);
                        FExternalList.Add(attachedFile);
                    }
                    childElement = childElement.NextSibling();
                } while (childElement != null);
            }
        }

        public void Free()
        {
            Dispose();
        }
    }
}
