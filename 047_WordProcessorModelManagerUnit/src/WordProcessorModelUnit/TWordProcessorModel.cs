/*
 * Holds one word processor document: identifier, title, page count, an attribute list, five
 * header/footer objects, a watermark and a temporary RTF file with the document body. Change state
 * is split between the model's own FUserChanges and a view-side flag that is read and written by
 * sending observer notifications carrying a TBooleanObject. For storage it acts as an
 * IStorageWriteEntry: WriteFirst returns the misc data and resets a counter, then each WriteNext
 * call returns the next part until it returns null, and WriteToIndex records the version,
 * identifier and attribute ids. CompileDoc first tries a reload through observers and otherwise
 * asks the manager's settings whether compilation is needed, clearing the change flags on success.
 */
namespace WordProcessorModelUnit {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModelTypes;
    using CYVEVIAEventUnit;
    using CYVEVIAModelUnit;
    using CyveviaSystemUtils;
    using ScreenCursorStackUnit;
    using SimpleObjects;
    using StorageTypes;
    using StorageXmlIndexUnit;
    using WordProcessorAttributes;
    using WordProcessorModelManagerUnit;
    using WordProcessorStrings.Units;
    using WordProcessorTypes;
    using WPProVar;
    using WPWatermark;
    using XbrlInstanceUnit;
    using XbrlValueDefinitionUnit;

    //
    //  Wordprocessor project
    //

    // *******************************************************
    // Class  : TWordProcessorModel
    // *******************************************************

    [TUnitName("WordProcessorModelUnit")]
    public class TWordProcessorModel : TMEPModel, IStorageWriteEntry {
        internal Int32 FIdentifier;

        internal string FTitle;

        internal Int16 FNrOfPagesInDocument;

        internal IInterfaceList FAttributes;

        /// <summary>
        /// Returned by OkToWrite; it starts true in the constructor and is changed only through
        /// SetOkToWrite.
        /// </summary>
        internal bool FOkToWrite;

        internal TCyveviaPageNo FPageNoObj;

        internal TCyveviaTextLogo FTextLogoObj;

        internal TCyveviaTitle FTitleObj;

        internal TCyveviaGraphicLogoHeader FGraphicLogoHeaderObj;

        internal TCyveviaGraphicLogoFooter FGraphicLogoFooterObj;

        /// <summary>
        /// Temporary file path obtained in the constructor; WriteNext streams it as part 4, Assign
        /// overwrites it, and Dispose deletes it if it exists.
        /// </summary>
        internal string FRTFFileName;

        internal bool FDoNotCompile;

        /// <summary>
        /// Model-side change flag, stored in the misc data as a single byte and restored by
        /// ReadMiscData without going through SetUserChanges.
        /// </summary>
        internal bool FUserChanges;

        /// <summary>
        /// Set while ReloadDocument is notifying observers, so a nested ReloadDocument call returns
        /// false instead of notifying again.
        /// </summary>
        internal bool FReloadDocumentRecursion;

        /// <summary>
        /// WriteFirst sets it to 1 and each WriteNext advances it; values 1 to 5 select fixed parts
        /// and values from 6 up select attributes.
        /// </summary>
        internal int FWriteCounter;             // Counter needed to determine what to write

        internal TWPWatermark FWatermark;

        // Implemented methods

        // IStorageWriteEntry

        // TWordProcessorModel


        internal bool GetViewChanged()                                                           
        {
            bool result;

            // The view's flag is fetched by sending a TBooleanObject preset to false and reading
            // its Value back afterwards, so the result is false unless a handler sets it.
            var changed = new TBooleanObject(false);
            NotifyObservers((int)Enums.wpocGetViewChanged, changed);
            result = changed.Value;
            changed.Free();
            return result;
        }




        internal void SetViewChanged([In] bool Value)                                                           
        {
            // The model keeps no copy of Value; the flag exists only on whatever handles the
            // notification.
            var changed = new TBooleanObject(Value);
            NotifyObservers((int)Enums.wpocSetViewChanged, changed);
            changed.Free();
        }




        internal bool GetUserChanges()                                                       
        {
            bool result;

            // The document counts as changed if either flag is set, e.g. FUserChanges false while
            // the view reports true gives true.
            result = FUserChanges || ViewChanged;


            return result;
        }




        internal void SetUserChanges([In] bool Value)                                                  
        {
            // The second clause lets false be applied even when FUserChanges is already false, as
            // long as the view still reports a change, so that flag can be cleared.
            if (FUserChanges != Value || (!Value && ViewChanged)) {
                FUserChanges = Value;
                // Only a real change marks the model as changed, so setting the same value twice
                // raises no notification. Clearing the flag also clears the view's own change
                // flag, so UserChanges is false after compiling.
                AnythingChanged = true;
                if (!Value) {
                    ViewChanged = false;
                }

            }
        }




        internal void SetWatermark([In] TWPWatermark Value)                                        
        {
            // Value is handed to Assign on the existing FWatermark rather than replacing the
            // field, so the object freed in Dispose is the one created in the constructor.
            FWatermark.Assign(Value);
        }
        internal string GetEntryType()
        {
            // Fixed type name under which storage identifies entries of this kind.
            return "WP_Document3";
        }



        string IStorageWriteEntry.GetEntryType()
        {
            return this.GetEntryType();
        }


        internal string GetDescription()
        {
            // Inserts Title into the WpModelStorageDescription resource format string.
            return SysUtils.Format(WordProcessorStrings.WpModelStorageDescription, new object[] { Title });
        }



        string IStorageWriteEntry.GetDescription()
        {
            return this.GetDescription();
        }


        internal bool OkToWrite()
        {
            return FOkToWrite;
        }

        bool IStorageWriteEntry.OkToWrite()
        {
            return this.OkToWrite();
        }


        internal TStream WriteFirst(TWriteSettings aSettings)
        {
            TStream result;

            // The first part is always the misc data, and the counter is set to 1 so the following
            // WriteNext returns the page number part.
            result = new TMemoryStream();
            WriteMiscData(result);
            FWriteCounter = 1;
            return result;
        }

        TStream IStorageWriteEntry.WriteFirst(TWriteSettings aSettings)
        {
            return this.WriteFirst(aSettings);
        }


        internal TStream WriteNext(TWriteSettings aSettings)
        {
            TStream result;

            // Parts by counter: 1 page number, 2 text logo, 3 title, 4 the RTF file, 5 both
            // graphic logos in one stream, then one stream per attribute, then null to end. For
            // example, with 2 attributes, counters 6 and 7 return attributes 0 and 1 and counter 8
            // returns null.
            switch (FWriteCounter) {
                case 1:
                    result = new TMemoryStream();
                    PageNoObj.Write(result);
                    break;
                case 2:
                    result = new TMemoryStream();
                    TextLogoObj.Write(result);
                    break;
                case 3:
                    result = new TMemoryStream();
                    TitleObj.Write(result);
                    break;
                case 4:
                    // A missing or unopenable RTF file yields an empty stream rather than an
                    // exception, so later parts keep their positions.
                    result = OpenFileOrEmptyStream(RTFFileName);
                    break;
                case 5:
                    result = new TMemoryStream();
                    GraphicLogoHeaderObj.Write(result);
                    GraphicLogoFooterObj.Write(result);
                    break;
                default:
                    if (FWriteCounter < Attributes.GetCount() + 6) {
                        result = ((IWordProcessorAttribute)Attributes.Get(FWriteCounter - 6)).Write();
                        // An attribute that writes nothing still gets an empty stream, keeping
                        // each attribute at its own position in the sequence.
                        if (result == null) {
                            result = new TMemoryStream();
                        }
                    }
                    else {
                        result = null;
                    }
                    break;
            }
            // The counter advances after a null result as well, so further calls keep returning
            // null.
            FWriteCounter++;
            return result;
        }

        TStream IStorageWriteEntry.WriteNext(TWriteSettings aSettings)
        {
            return this.WriteNext(aSettings);
        }


        internal virtual void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
            TStringList ids;
            int i;

            // The node records format version 1 and the identifier; the attribute ids go into one
            // child as comma text in list order, the same order WriteNext writes the attribute
            // parts.
            aNode.SetAttribute("version", SysUtils.IntToStr(1));
            aNode.SetAttribute("ID", SysUtils.IntToStr(Identifier));

            ids = new TStringList();
            try {
                int FORLIMIT = Attributes.GetCount() - 1;
                for (i = 0; i <= FORLIMIT; i++) {
                    ids.Add(((IWordProcessorAttribute)Attributes.Get(i)).GetId());
                }
                aNode.AddChild("attributes", -1).SetNodeValue(ids.CommaText);
            }
            finally {
                ids.Free();
            }
        }

        void IStorageWriteEntry.WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
            this.WriteToIndex(aNode, aSettings);
        }


        internal void WriteChildren(IWriteManager aWriteManager, [In] IXMLEntryType aParentEntry, TWriteSettings aSettings)
        {
        }

        void IStorageWriteEntry.WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }


        internal void WriteMiscData(TStream Stream)                                                      
        {
            // The layout must match ReadMiscData: the version string "1", one byte holding
            // FUserChanges, then the title.
            TStreamHelper.WriteString(Stream, "1");
            Stream.WriteBuffer(FUserChanges, 1);
            TStreamHelper.WriteString(Stream, Title);
        }


        /////////////
        // PUBLIC  //
        /////////////

        // Methods//  





        protected internal override void SetAnythingChanged([In] bool Value)                                              
        {
            TWordProcessorModelManager The_Manager;


            // The base class is updated first, then the manager's settings are informed; the cast
            // requires ModelManager to be a TWordProcessorModelManager with non-null Settings.
            base.SetAnythingChanged(Value);

            The_Manager = (TWordProcessorModelManager)ModelManager;


            The_Manager.Settings.DoSetAnythingChanged(this, Value);


            // Clearing the changed state also clears the view's own change flag.
            if (!Value) {
                ViewChanged = false;

            }
        }




        public TWordProcessorModel(IMEPModelManager aModelManager, Int32 aIdentifier) : base(aModelManager)                                                  
        {
            TWordProcessorModelManager The_Manager;

            FAttributes = new TInterfaceList();

            // This temporary file backs the RTF part for the model's whole lifetime.
            FRTFFileName = TFileUtils.GetTempFileName(true, "");

            FOkToWrite = true;

            FNrOfPagesInDocument = 0;

            FIdentifier = aIdentifier;

            FPageNoObj = new TCyveviaPageNo();
            FTextLogoObj = new TCyveviaTextLogo();
            FTitleObj = new TCyveviaTitle();
            FGraphicLogoHeaderObj = new TCyveviaGraphicLogoHeader();
            FGraphicLogoFooterObj = new TCyveviaGraphicLogoFooter();

            // Each header/footer object is initialised from its matching Settings entry, so
            // ModelManager must already be a TWordProcessorModelManager with Settings assigned
            // when a model is constructed.
            The_Manager = (TWordProcessorModelManager)ModelManager;

            FPageNoObj.Init(The_Manager.Settings.PageNumber);
            FTextLogoObj.Init(The_Manager.Settings.TextLogo);
            FTitleObj.Init(The_Manager.Settings.Title);
            FGraphicLogoHeaderObj.Init(The_Manager.Settings.GraphicLogoHeader);
            FGraphicLogoFooterObj.Init(The_Manager.Settings.GraphicLogoFooter);

            FWatermark = new TWPWatermark();
        }




        public override void Dispose()                                             
        {
            if (!Disposed_) {
                // The temporary RTF file is removed only if it exists; Disposed_ keeps repeated
                // calls from freeing the owned objects twice.
                if (SysUtils.FileExists(FRTFFileName)) {
                    SysUtils.DeleteFile(FRTFFileName);

                }

                FPageNoObj.Free();
                FTextLogoObj.Free();
                FTitleObj.Free();
                FGraphicLogoHeaderObj.Free();
                FGraphicLogoFooterObj.Free();
                // The attribute list is dropped by reference rather than freed.
                FAttributes = null;
                FWatermark.Free();

                base.Dispose();
                Disposed_ = true;

            }
        }




        public void Assign(TWordProcessorModel Source)                                                     
        {
            // Copies page count, title, changed state and the five header/footer objects from
            // Source; Identifier, attributes and watermark are not taken from Source.
            NrOfPagesInDocument = Source.NrOfPagesInDocument;
            Title = Source.Title;
            AnythingChanged = Source.AnythingChanged;

            FPageNoObj.Assign(Source.PageNoObj);
            FTextLogoObj.Assign(Source.TextLogoObj);
            FTitleObj.Assign(Source.TitleObj);
            FGraphicLogoHeaderObj.Assign(Source.GraphicLogoHeaderObj);
            FGraphicLogoFooterObj.Assign(Source.GraphicLogoFooterObj);

            // Source's RTF file is copied over this model's own temporary file, overwriting it
            // because the last argument is false; a failed copy raises the last operating system
            // error.
            if (Windows.CopyFile(Source.RTFFileName, RTFFileName, false) == false) {
                SysUtils.RaiseLastOSError();

            }
        }




        public bool ReloadDocument()                                                
        {
            bool result;
            TBooleanObject reload;


            // While an earlier call is still notifying, a nested call returns false without
            // notifying again.
            if (FReloadDocumentRecursion == false) {
                FReloadDocumentRecursion = true;
                try {
                    reload = new TBooleanObject(false);
                    // The result is true only if a handler sets the TBooleanObject during the
                    // notification.
                    NotifyObservers((int)Enums.wpocReloadDocument, reload);
                    result = reload.Value;
                    reload.Free();


                }
                finally {
                    // The guard is reset in finally so a throwing handler cannot leave reloads
                    // blocked.
                    FReloadDocumentRecursion = false;
                }
            }
            else
                result = false;

            return result;
        }




        public bool CompileDoc()                                           
        {
            bool result;
            TWordProcessorModelManager The_Manager;

            // A successful reload counts as compiled and skips both the settings check and the
            // change reset.
            if (ReloadDocument()) {
                result = true;

            }
            else {
                // The hourglass pushed here is popped in finally, keeping the cursor stack
                // balanced even when the settings check throws.
                TScreenCursorStack.PushScreenCursor(Graphics.crHourGlass);
                try {
                    The_Manager = (TWordProcessorModelManager)ModelManager;

                    // Without Settings the document is treated as needing no further check and
                    // counts as compiled.
                    if (The_Manager.Settings != null) {
                        result = The_Manager.Settings.DoOnCheckCompilationNeeded(this);

                    }
                    else {
                        result = true;

                    }
                    if (result) {
                        // Going through the UserChanges setter also clears the view's flag and
                        // marks the model changed when something was pending.
                        UserChanges = false;
                    }


                }
                finally {
                    TScreenCursorStack.PopScreenCursor();
                }
            }
            return result;
        }




        public void ReadMiscData(TStream Stream)                                                     
        {
            string Version;

            // Reads the fields in the order WriteMiscData wrote them; FUserChanges is filled
            // directly from the stream byte, so no change notification is raised.
            Version = TStreamHelper.ReadString(Stream);
            Stream.ReadBuffer(ref FUserChanges, 1);

            Title = TStreamHelper.ReadString(Stream);
        }


        public void SaveView()                                         
        {
            NotifyObservers((int)Enums.wpocSaveView, null);
        }


        public string GetDocumentAsText()                                               
        {
            string result;
            TWordProcessorViewEvent wv;


            result = "";
            // fire event so the view has a chance to update the document
            wv = new TWordProcessorViewEvent(TWordProcessorViewCommand.wpvcSave, this, ModelManager);
            // The event carries this model and its manager, and is freed as soon as FireEvent
            // returns.
            TMEPEventManager.GetInstance().FireEvent(TMEPEvent.meCustomEvent, wv);
            wv.Free();

            return result;
        }


        public void InsertTextLogo()
        {
            TBooleanObject done;

            done = new TBooleanObject(false);
            NotifyObservers((int)Enums.wpocInsertTextLogo, done);
            // If no handler marks it done, a temporary hidden view is built over this existing
            // model with aDeleteModel false, so freeing it closes the view but keeps the model.
            if (done.Value == false) {
                var tempView = new TTempViewClass((TWordProcessorModelManager)ModelManager, Identifier, false);
                try {


                }
                finally {
                    tempView.Free();
                }
            }
            done.Free();
        }




        public void SetOkToWrite(bool Value)                                              
        {
            FOkToWrite = Value;
        }


        public void CreateExternalGroupStub(string Name, string Address)                                                                 
        {
        }


        public IWordProcessorAttribute GetAttribute([In] string AttributeId)                                                                
        {
            IWordProcessorAttribute result = null;
            int i;


            // Linear search with ordinal, case-sensitive comparison; it returns the first matching
            // attribute, or null when none matches or the list is empty.
            int FORLIMIT = FAttributes.GetCount() - 1;
            for (i = 0; i <= FORLIMIT; i++) {
                if (string.CompareOrdinal(((IWordProcessorAttribute)FAttributes.Get(i)).GetId(), AttributeId) == 0) {
                    result = (IWordProcessorAttribute)FAttributes.Get(i);
                    break;
                }
            }
            return result;
        }


        public void DeleteAttribute([In] string AttributeId)                                                                   
        {
            int i;


            int FORLIMIT = FAttributes.GetCount() - 1;
            // Walking backwards keeps indices still to be checked valid after a delete, and every
            // attribute with the id is removed. E.g. ids [a, b, a] with a removes index 2 then
            // index 0, leaving [b].
            for (i = FORLIMIT; i >= 0; i--) {
                if (string.CompareOrdinal(((IWordProcessorAttribute)FAttributes.Get(i)).GetId(), AttributeId) == 0) {
                    FAttributes.Delete(i);
                }
            }
        }


        public bool ExportXbrl(TXbrlInstance XbrlInstance, TXbrlValueDefinition XbrlValueDefinition = null)                                         
        {
            bool result=false;


            // Without a value definition nothing is exported and CompileDoc is not called; a
            // failed compile also returns false.
            if (XbrlValueDefinition !=null && CompileDoc()) {
                try {
                    XbrlInstance.AddValue(XbrlValueDefinition.CreateStringInstance(GetDocumentAsText(), XbrlInstance));
                    result = true;

                }
                finally {
                }
            }
            return result;
        }




        [Browsable(false)]
        public Int32 Identifier
        {
            get
            {
                return FIdentifier;
            }

            set
            {
                FIdentifier = value;
            }
        }


        [Browsable(false)]
        public string Title
        {
            get
            {
                return FTitle;
            }

            set
            {
                FTitle = value;
            }
        }


        [Browsable(false)]
        public IInterfaceList Attributes
        {
            get
            {
                return FAttributes;
            }
        }


        [Browsable(false)]
        public TCyveviaPageNo PageNoObj
        {
            get
            {
                return FPageNoObj;
            }
        }


        [Browsable(false)]
        public TCyveviaTextLogo TextLogoObj
        {
            get
            {
                return FTextLogoObj;
            }
        }


        [Browsable(false)]
        public TCyveviaTitle TitleObj
        {
            get
            {
                return FTitleObj;
            }
        }


        [Browsable(false)]
        public TCyveviaGraphicLogoHeader GraphicLogoHeaderObj
        {
            get
            {
                return FGraphicLogoHeaderObj;
            }
        }


        [Browsable(false)]
        public TCyveviaGraphicLogoFooter GraphicLogoFooterObj
        {
            get
            {
                return FGraphicLogoFooterObj;
            }
        }


        [Browsable(false)]
        public string RTFFileName
        {
            get
            {
                return FRTFFileName;
            }

            set
            {
                FRTFFileName = value;
            }

        }


        [Browsable(false)]
        public bool DoNotCompile
        {
            get
            {
                return FDoNotCompile;
            }

            set
            {
                FDoNotCompile = value;
            }
        }



        [Browsable(false)]
        public Int16 NrOfPagesInDocument
        {
            get
            {
                return FNrOfPagesInDocument;
            }

            set
            {
                FNrOfPagesInDocument = value;
            }
        }


        /// <summary>
        /// There is no backing field: every read and write goes to observers through notifications.
        /// </summary>
        [Browsable(false)]
        public bool ViewChanged
        {
            get
            {
                return GetViewChanged();
            }

            [param: In]
            set
            {
                SetViewChanged(value);
            }
        }


        /// <summary>
        /// Writes go through SetUserChanges, so only a real change marks the model as changed.
        /// </summary>
        [Browsable(false)]
        public bool UserChanges
        {
            get
            {
                return GetUserChanges();
            }

            [param: In]
            set
            {
                SetUserChanges(value);
            }
        }


        [Browsable(false)]
        public TWPWatermark Watermark
        {
            get
            {
                return FWatermark;
            }

            [param: In]
            set
            {
                SetWatermark(value);
            }
        }




        /// <summary>
        /// Calls Prepare on the dialog record, resets the page number object to its defaults,
        /// enables it, then copies the first page, first-page visibility and a new page format
        /// holding the record's text.
        /// </summary>
        static void ApplyPageDlgRec([In] TWordProcessorModel Self, TPageDlgRec PageDlgRec)                         
        {
            TPageFormat format;

            PageDlgRec.Prepare();

            Self.FPageNoObj.ReadDefault();
            Self.FPageNoObj.UsePageNo = true;
            Self.FPageNoObj.FirstPage = PageDlgRec.FirstPage;
            Self.FPageNoObj.OnFirstPage = PageDlgRec.ShowFirstPage;
            format = new TPageFormat();
            format.Data = PageDlgRec.Text;
            Self.FPageNoObj.Format = format;
        }




        /// <summary>
        /// Calls Prepare on the dialog record, resets the title object to its defaults, then sets
        /// first-page and remaining-page visibility and a new title text from the record.
        /// </summary>
        static void ApplyTitleDlgRec([In] TWordProcessorModel Self, TTitleDlgRec TitleDlgRec)                           
        {
            TTitleText text;

            TitleDlgRec.Prepare();

            Self.FTitleObj.ReadDefault();
            Self.FTitleObj.OnFirstPage = TitleDlgRec.ShowFirstPage;
            Self.FTitleObj.OnRestOfPages = TitleDlgRec.ShowRestofPages;
            text = new TTitleText();
            text.Data = TitleDlgRec.TitleText;
            Self.FTitleObj.Text = text;
        }




        static TStream OpenFileOrEmptyStream([In] string aFileName)                                               
        {
            TStream result;


            // Any exception while opening the file, such as a missing file, is swallowed and
            // replaced by an empty memory stream.
            try {
                result = new TFileStream(aFileName, SysUtils.fmOpenRead);

            }
            catch (Exception) {
                result = new TMemoryStream();

            }
            return result;
        }
    }
}
