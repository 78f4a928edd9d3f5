/*
 * Holds the root of a print tree and drives printing group by group. Group managers are registered
 * into a TPrintTreeGroupList, and Print walks them in registration order: it asks each manager to
 * initialise, lets every top-level node print for that group, then closes the group. Which groups
 * run depends on the IsPDF flag and on each manager's old-printer flag. The root can also save its
 * nodes' selection as XML zipped into a password-protected file and load it back, after which an
 * optional callback refreshes the display.
 */
using System;
using Borland.Delphi;
using PrintTreeUnit.Units;
namespace PrintTreeUnit
{
    public partial class TPrintTreeGroupList : System.IDisposable
    {
        /// <summary>
        /// Positions follow the order of Add calls, which is also the order in which Print visits
        /// the groups.
        /// </summary>
        internal Borland.Vcl.TObjectList FList;
        internal int GetCount() { return FList.Count; }
        internal TPrintTreeGroupManager GetItem(int I) { return FList[I] as TPrintTreeGroupManager; }
        protected internal bool Disposed_ = false;
        public TPrintTreeGroupList() : base()
        {
            FList = new Borland.Vcl.TObjectList();
        }
        public virtual void Dispose()
        {
            // The flag makes a second Dispose call do nothing, so the list is freed at most once.
            if (!Disposed_) { FList.Free(); Disposed_ = true; }
        }
        public void Add(TPrintTreeGroupManager GroupManager)
        {
            FList.Add(GroupManager);
        }
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("Items")]
        public TPrintTreeGroupManager this[int I]
        {
            get
            {
                return GetItem(I);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }
        }
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }

    public partial class TPrintTreeRoot : TPrintNode
    {
        /// <summary>
        /// Starts empty, and Print adds the three default managers only when nothing has been
        /// registered, so registering any manager beforehand replaces the defaults entirely.
        /// </summary>
        internal TPrintTreeGroupList FGroupManagerList;
        /// <summary>
        /// When true, Print uses the PDF action for every group and runs only the groups whose
        /// old-printer flag matches its argument.
        /// </summary>
        internal bool FIsPDF;
        internal void SetDefaultManagers()
        {
            // The registration order here sets the order in which Print runs these groups.
            RegisterGroupManager(new TStandardPrintTreeGroupManager());
            RegisterGroupManager(new TReportGeneratorPrintTreeGroupManager());
            RegisterGroupManager(new TExternalDocPrintTreeGroupManager());
        }
        public TPrintTreeRoot() : base()
        {
            UpdateVisualCallBack = null;
            FIsPDF = false;
            FGroupManagerList = new TPrintTreeGroupList();
        }
        public override void Destroy()
        {
            if (!Disposed_) {
                // The group list is freed before the base teardown, and the flag ensures this
                // happens only once.
                FGroupManagerList.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        public void RegisterGroupManager(TPrintTreeGroupManager GroupManager)
        {
            FGroupManagerList.Add(GroupManager);
        }
        public bool AnyCyveviaPrinterPrintoutSelected()
        {
            TPrintTreeGroupManager m;
            bool Result = false;
            // Result is an OR over the groups that use the old printer; with no managers
            // registered it stays false, because unlike Print this method does not add the
            // defaults.
            for (int GroupIndex = 0; GroupIndex < FGroupManagerList.Count; GroupIndex++) {
                m = FGroupManagerList[GroupIndex];
                if (m.UsesOldCyveviaPrinter()) {
                    Result = (Result || AnyPrintoutInGroup(m.GroupId()));
                }
            }
            return Result;
        }
        public bool AnyCyveviaReportPrintoutSelected()
        {
            TPrintTreeGroupManager m;
            bool Result = false;
            for (int GroupIndex = 0; GroupIndex < FGroupManagerList.Count; GroupIndex++) {
                m = FGroupManagerList[GroupIndex];
                // Mirrors the method above, but checks only the groups that do not use the old
                // printer.
                if (!m.UsesOldCyveviaPrinter()) {
                    Result = (Result || AnyPrintoutInGroup(m.GroupId()));
                }
            }
            return Result;
        }
        public void Print(bool aPreview, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(false)] bool aOldCyveviaPrint)
        {
            // Defaults are added lazily here, so code that registers its own managers must do so
            // before the first Print.
            if (FGroupManagerList.Count == 0) {
                SetDefaultManagers();
            }
            TPrintTreeGroupManager m;
            for (int GroupIndex = 0; GroupIndex < FGroupManagerList.Count; GroupIndex++) {
                m = FGroupManagerList[GroupIndex];
                if ((AnyPrintoutInGroup(m.GroupId()))) {
                    // Without PDF every group with a selection runs. With PDF only groups whose
                    // old-printer flag equals aOldCyveviaPrint run, so a full PDF takes one call
                    // per flag value.
                    if ((m.UsesOldCyveviaPrinter() == aOldCyveviaPrint || !FIsPDF)) {
                        // PDF takes precedence over preview: IsPDF true gives pgmaPdf whatever
                        // aPreview says, otherwise aPreview true gives pgmaPreview and false gives
                        // pgmaPrint. If InitGroup returns false, the group is skipped and
                        // DoneGroup is not called; the external-document manager, for example,
                        // declines both preview and PDF.
                        if (m.InitGroup(FIsPDF ? (TPrintGroupManagerAction.pgmaPdf) : (aPreview ? (TPrintGroupManagerAction.pgmaPreview): (TPrintGroupManagerAction.pgmaPrint))))
                        {
                            try {
                                // Every top-level node receives the group id and decides for
                                // itself what to print; the finally block makes DoneGroup run with
                                // the same action even if a node throws.
                                for (int NodeIndex = 0; NodeIndex < Count; NodeIndex++) {
                                    (this[NodeIndex] as TPrintNode).ExecutePrint(m.GroupId(), aPreview);
                                }
                            } finally {
                                m.DoneGroup(FIsPDF ? (TPrintGroupManagerAction.pgmaPdf) : (aPreview ? (TPrintGroupManagerAction.pgmaPreview): (TPrintGroupManagerAction.pgmaPrint)));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Null by default, in which case UpdateVisual does nothing.
        /// </summary>
        internal TUpdateVisualCallBack UpdateVisualCallBack;
        public void SetUpdateVisualCallBack(TUpdateVisualCallBack aUpdateVisualCallBack)
        {
            UpdateVisualCallBack = aUpdateVisualCallBack;
        }
        public void UpdateVisual()
        {
            if (UpdateVisualCallBack != null) {
                UpdateVisualCallBack.Invoke();
            }
        }
        public void SaveSelectionAndSettings(string aFileNameAndPath)
        {
            Borland.Vcl.TMemoryStream Mem;
            CYVEVIAZipFileUnit.IZipFile ZipFile;
            Borland.Vcl.IXMLDocument XMLDocument = new Borland.Vcl.TXMLDocument(null);
            Mem = new Borland.Vcl.TMemoryStream();
            try {
                XMLDocument.SetActive(true);
                // Each top-level node writes itself under this single PrintTree element, and
                // LoadSelectionAndSettings reads this element's children back.
                Borland.Vcl.IXMLNode RootNode = XMLDocument.AddChild("PrintTree");
                for (int NodeIndex = 0; NodeIndex < Count; NodeIndex++) {
                    (this[NodeIndex] as TPrintNode).Save(RootNode);
                }
                XMLDocument.SaveToStream(Mem);
                // The stream is rewound after writing so the zip reads the XML from its start.
                Mem.Position = 0;
                ZipFile = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
                // The password and the entry name must match the ones LoadSelectionAndSettings
                // uses, or saved files cannot be read back.
                ZipFile.Password = "PrintNode";
                ZipFile.Open(aFileNameAndPath, false);
                ZipFile.Zip(Mem, "PrintTree.xml");
                ZipFile.Close();
                ZipFile = null;
            } finally {
                Mem.Free();
            }
        }
        public bool LoadSelectionAndSettings(string aFileNameAndPath)
        {
            bool Result = false;
            CYVEVIAZipFileUnit.IZipFile ZipFile = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
            ZipFile.Password = "PrintNode";
            ZipFile.Open(aFileNameAndPath, false);
            Borland.Vcl.TMemoryStream Mem = new Borland.Vcl.TMemoryStream();
            try {
                // An exception from UnZip is not caught by the inner handler; it propagates after
                // the finally block runs, and UpdateVisual is skipped in that case.
                ZipFile.UnZip(Mem, "PrintTree.xml");
                try {
                    Mem.Position = 0;
                    Borland.Vcl.IXMLDocument XMLDocument = new Borland.Vcl.TXMLDocument(null);
                    XMLDocument.SetActive(true);
                    XMLDocument.LoadFromStream(Mem, Borland.Vcl.TXMLEncodingType.xetUnknown);
                    Borland.Vcl.IXMLNode ParentNode;
                    // The first child of the document is taken as the PrintTree element written by
                    // SaveSelectionAndSettings.
                    Borland.Vcl.IXMLNode RootNode = XMLDocument.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(0));
                    int ChildCount = RootNode.GetChildNodes().GetCount();
                    for (int ChildIndex = 0; ChildIndex < ChildCount; ChildIndex++) {
                        ParentNode = RootNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(ChildIndex));
                        // Each saved child is offered to every top-level node, so 3 saved children
                        // and 4 nodes mean 12 Load calls; matching a child to its node is left to
                        // Load.
                        for (int NodeIndex = 0; NodeIndex < Count; NodeIndex++) {
                            (this[NodeIndex] as TPrintNode).Load(ParentNode);
                        }
                    }
                    Result = true;
                } catch (System.Exception) {
                }
            } finally {
                Mem.Free();
                ZipFile.Close();
            }
            // Runs after both a success and a swallowed failure, so the display reflects whatever
            // was loaded.
            UpdateVisual();
            return Result;
        }
        public TPrintNode GetNodeFromPrintTree(int Index)
        {
            TPrintNode Result;
            // Returns null for any Index at or beyond Count; with 5 nodes, for example, Index 5
            // gives null.
            if (Index < Count) {
                Result = (TPrintNode)(this[Index]);
            } else {
                Result = null;
            }
            return Result;
        }
        [System.ComponentModel.Browsable(false)]
        public bool IsPDF
        {
            get
            {
                return FIsPDF;
            }
            set
            {
                FIsPDF = value;
            }
        }
    }
    public partial class TStandardPrintTreeGroupManager : TPrintTreeGroupManager
    {
        public override bool InitGroup(TPrintGroupManagerAction Action)
        {
            // Accepts every action, so its group runs whenever it has a selection and passes the
            // filters in Print.
            return true;
        }
        public override void DoneGroup(TPrintGroupManagerAction Action)
        {
        }
    }
    public partial class TExternalDocPrintTreeGroupManager : TPrintTreeGroupManager
    {
        public override bool InitGroup(TPrintGroupManagerAction Action)
        {
            // Only plain printing is accepted, so this group is skipped in preview and PDF runs.
            return (Action == TPrintGroupManagerAction.pgmaPrint);
        }
        public override void DoneGroup(TPrintGroupManagerAction Action)
        {
        }
    }
}
