/*
 * Keeps a list of comparative-value file models, each keyed by year and comparison type, in
 * descending-year order, and handles adding, finding, deleting and importing them. An import
 * starts from a file name, asks whether to take the SNI code from the file, and reads one model or
 * a list of them. Each model read then goes through ImportComparativeFileModel, which checks its
 * SNI code and looks for a duplicate before calling the add overloads. Those overloads create a
 * fresh entry, load the file into it and can copy its SNI code into the engine model held by the
 * model manager. The user is asked before an entry is replaced or deleted, and DefaultTerms is
 * shared by every new entry and by file loading.
 */
namespace KeyRatioComparativeFileModelUnit {
[Borland.Delphi.TUnitNameAttribute("KeyRatioComparativeFileModelUnit")]
    public partial class TKeyRatioComparativeFileModels : MvModelUnit.TIndLstMd {
        /// <summary>
        /// Carries the state of one import call into ImportComparativeFileModel by ref, so the SNI
        /// choice, the engine model and the file name stay the same for every model read from one
        /// file.
        /// </summary>
        private struct TComparativeFileImport {
            public string aFileName;
            public bool UseSNIInFile;
            public bool Continue;
            public KeyRatioEngineModelUnit.TKeyRatioEngineModel KeyRatioEngineModel;
            public TKeyRatioComparativeFileModel KeyRatioComparativeFileModel;
        }
        /// <summary>
        /// Default terms given to each new entry through SetDefaultSelections and passed to
        /// LoadComparativeValues when a file is attached in the four-argument AddComparativeFile.
        /// </summary>
        internal string FDefaultTerms;
        /// <summary>
        /// Linear scan that returns the first entry whose year and type both equal the arguments,
        /// with FileIndex set to its position; returns null with FileIndex -1 when none matches or
        /// the list is empty.
        /// </summary>
        internal TKeyRatioComparativeFileModel FindExactMatchComparativeFile(int aYear, KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues, out int FileIndex) {
            TKeyRatioComparativeFileModel model;
            TKeyRatioComparativeFileModel result = null;
            FileIndex = -1;
            for (int index = 0; index < this.ModelCount(); index++) {
                model = (TKeyRatioComparativeFileModel)this.GetModel(index);
                if (model.Year == aYear && model.TypeOfComparativeValues == aTypeOfComparativeValues) {
                    result = model;
                    FileIndex = index;
                    break;
                }
            }
            return result;
        }
        internal void SetDefaultTerms([System.Runtime.InteropServices.In] string Value) {
            FDefaultTerms = Value;
        }
        /// <summary>
        /// Adds an empty entry for the year and type unless one already exists; returns true only
        /// when an entry was added, and warns the user on a duplicate.
        /// </summary>
        public bool AddComparativeFile(int aYear, KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues) {
            TKeyRatioComparativeFileModel newFile;
            bool result = false;
            // The hourglass cursor pushed here is popped in the finally block, so it is restored
            // even if insertion throws.
            ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
            try {
                if (FindComparativeFile(aYear, aTypeOfComparativeValues) == null) {
                    result = true;
                    bool inserted = false;
                    // Inserts before the first entry with a smaller year, which keeps the list in
                    // descending-year order; for years 2010 and 2008, adding 2009 stops at index 1
                    // and gives 2010, 2009, 2008. A new type for a year already present goes after
                    // the existing entries of that year, because equal years do not stop the scan.
                    for (int index = 0; index < this.ModelCount(); index++) {
                        if (((TKeyRatioComparativeFileModel)this.GetModel(index)).Year < aYear) {
                            newFile = new TKeyRatioComparativeFileModel(aYear, aTypeOfComparativeValues);
                            newFile.SetDefaultSelections(FDefaultTerms);
                            base.InsertModel(index, newFile, true);
                            inserted = true;
                            break;
                        }
                    }
                    // No entry has a smaller year, including the empty-list case, so the new entry
                    // goes at the end.
                    if (!inserted) {
                        newFile = new TKeyRatioComparativeFileModel(aYear, aTypeOfComparativeValues);
                        newFile.SetDefaultSelections(FDefaultTerms);
                        this.AddModel(newFile, true);
                    }
                } else {
                    string message = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueFileImportedForThisYearAndType");
                    object[] args = new object[2];
                    args[0] = Borland.Vcl.Units.SysUtils.IntToStr(aYear);
                    args[1] = TypeOfComparativeValuesToStr(aTypeOfComparativeValues);
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkWarning, 1401, Borland.Vcl.Units.SysUtils.Format(message, args), "", "");
                }
            } finally {
                ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
            }
            return result;
        }
        /// <summary>
        /// Adds an entry and, when a file name is given, loads its values; an existing entry for
        /// the year and type is replaced only if the user agrees. If aUseSNIFromFile is set, the
        /// engine model's SNI code is then taken from the new entry.
        /// </summary>
        public bool AddComparativeFile(int aYear, KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues, string aFileName, bool aUseSNIFromFile) {
            bool result = false;
            bool canAdd;
            // canAdd stays false when the user declines here or later declines the confirmation
            // that DeleteComparativeFile asks for itself, so a replace prompts twice.
            if (FindComparativeFile(aYear, aTypeOfComparativeValues) != null) {
                canAdd = false;
                string message = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueFileImportedForThisYearAndTypeAskDelete");
                object[] args = new object[2];
                args[0] = Borland.Vcl.Units.SysUtils.IntToStr(aYear);
                args[1] = TypeOfComparativeValuesToStr(aTypeOfComparativeValues);
                if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1406, Borland.Vcl.Units.SysUtils.Format(message, args), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes) {
                    canAdd = DeleteComparativeFile(aYear, aTypeOfComparativeValues);
                }
            } else {
                canAdd = true;
            }
            if (canAdd) {
                result = AddComparativeFile(aYear, aTypeOfComparativeValues);
                // The load uses the entry just created, with the default terms and the year, and
                // the result becomes false if loading fails.
                if (result && !string.IsNullOrEmpty(aFileName)) {
                    result = FindComparativeFile(aYear, aTypeOfComparativeValues) != null && FindComparativeFile(aYear, aTypeOfComparativeValues).LoadComparativeValues(aFileName, FDefaultTerms, aYear);
                }
                // The SNI code is copied whatever the load result was.
                if (aUseSNIFromFile) {
                    ((KeyRatioEngineModelUnit.TKeyRatioEngineModel)base.ModelManager.Model).SNICode = FindComparativeFile(aYear, aTypeOfComparativeValues).SNICode;
                }
            }
            return result;
        }
        /// <summary>
        /// Imports a comparative file by name and returns true if at least one model from it was
        /// added.
        /// </summary>
        public bool AddComparativeFile(string aFileName) {
            TComparativeFileImport context = default(TComparativeFileImport);
            context.aFileName = aFileName;
            bool result = false;
            context.UseSNIInFile = false;
            context.KeyRatioEngineModel = (KeyRatioEngineModelUnit.TKeyRatioEngineModel)base.ModelManager.Model;
            // The SNI question is asked only when the engine model has no SNI code; otherwise
            // UseSNIInFile stays false and each imported model must match the engine's code or be
            // confirmed by the user.
            if (string.IsNullOrEmpty(context.KeyRatioEngineModel.SNICode)) {
                CYVEVIAMessagesUnit.TAskMsgResult answer = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1403, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueTakeSNICodeFromFile"), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNoCancel);
                if (answer == CYVEVIAMessagesUnit.TAskMsgResult.amrYes) {
                    context.UseSNIInFile = true;
                } else if (answer == CYVEVIAMessagesUnit.TAskMsgResult.amrNo) {
                    context.UseSNIInFile = false;
                } else if (answer == CYVEVIAMessagesUnit.TAskMsgResult.amrCancel) {
                    // Cancel stops the whole import with false before the file is read.
                    return result;
                }
            }
            // A file in the format checked here can hold several models; each one read is imported
            // on its own, and one success is enough for a true result.
            if (KeyRatioComparativeSTFileImportUnit.TKeyRatioComparativeSTFileLoad.FormatIsST(KeyRatioComparativeSTFileImportUnit.TKeyRatioComparativeSTFileLoad.ae.ex, context.aFileName)) {
                MvModelUnit.TMd modelList = new MvModelUnit.TMd("KeyRatioComparativeModelList");
                if (KeyRatioComparativeSTFileImportUnit.TKeyRatioComparativeSTFileLoad.ReadFile(KeyRatioComparativeSTFileImportUnit.TKeyRatioComparativeSTFileLoad.ae.ex, context.aFileName, ref modelList, true)) {
                    int lastIndex = modelList.ModelCount() - 1;
                    for (int index = 0; index <= lastIndex; index++) {
                        context.KeyRatioComparativeFileModel = (TKeyRatioComparativeFileModel)modelList.GetModel(index);
                        if (context.KeyRatioComparativeFileModel != null) {
                            if (ImportComparativeFileModel(this, ref context)) {
                                result = true;
                            }
                        }
                    }
                }
            } else {
                // Holder with year 0 and the default type that the reader fills by ref; it is
                // freed inside ImportComparativeFileModel, and the kept entry is a fresh model
                // that loads the same file again.
                context.KeyRatioComparativeFileModel = new TKeyRatioComparativeFileModel(0, default(KeyRatioUtilityClassesUnit.TTypeOfComparativeValues));
                if (KeyRatioComparativeFileImportUnit.TKeyRatioComparativeFileLoad.ReadFile(KeyRatioComparativeFileImportUnit.TKeyRatioComparativeFileLoad.ag.ez, context.aFileName, ref context.KeyRatioComparativeFileModel, true)) {
                    result = ImportComparativeFileModel(this, ref context);
                }
            }
            return result;
        }
        /// <summary>
        /// Exact-match lookup that drops the index.
        /// </summary>
        public TKeyRatioComparativeFileModel FindComparativeFile(int aYear, KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues) {
            int fileIndex;
            return FindExactMatchComparativeFile(aYear, aTypeOfComparativeValues, out fileIndex);
        }
        /// <summary>
        /// Returns the exact match if there is one; otherwise it falls back to the entry with the
        /// highest year, ignoring aYear, with ties broken by the larger type value.
        /// </summary>
        public TKeyRatioComparativeFileModel FindBestMatchOfComparativeFile(int aYear, KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues, out int FileIndex) {
            TKeyRatioComparativeFileModel result = FindExactMatchComparativeFile(aYear, aTypeOfComparativeValues, out FileIndex);
            if (result == null && this.ModelCount() > 0) {
                int lastIndex = this.ModelCount() - 1;
                for (int index = 0; index <= lastIndex; index++) {
                    // Strict comparisons keep the first of equal candidates; with entries 2008,
                    // 2010 and 2010 of the same type, the one at index 1 wins. FileIndex stays -1
                    // only when the list is empty.
                    if (result != null) {
                        TKeyRatioComparativeFileModel model = (TKeyRatioComparativeFileModel)this.GetModel(index);
                        if (result.Year < model.Year) {
                            result = model;
                            FileIndex = index;
                        } else if (result.Year == model.Year && result.TypeOfComparativeValues < model.TypeOfComparativeValues) {
                            result = model;
                            FileIndex = index;
                        }
                    } else {
                        result = (TKeyRatioComparativeFileModel)this.GetModel(index);
                        FileIndex = index;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null when aIndex is at or past the entry count; any other value goes to GetModel
        /// unchanged.
        /// </summary>
        public TKeyRatioComparativeFileModel FindComparativeFileFromIndex(int aIndex) {
            TKeyRatioComparativeFileModel result;
            if (aIndex < this.ModelCount()) {
                result = (TKeyRatioComparativeFileModel)this.GetModel(aIndex);
            } else {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Removes the entry for the year and type after the user confirms, and returns true only
        /// if one was deleted.
        /// </summary>
        public bool DeleteComparativeFile(int aYear, KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues) {
            TKeyRatioComparativeFileModel model;
            bool result = false;
            int lastIndex = this.ModelCount() - 1;
            // If the user declines for a matching entry, the scan goes on to later entries rather
            // than stopping.
            for (int index = 0; index <= lastIndex; index++) {
                model = (TKeyRatioComparativeFileModel)this.GetModel(index);
                if (model.Year == aYear && model.TypeOfComparativeValues == aTypeOfComparativeValues) {
                    string message = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueFileDelete");
                    object[] args = new object[2];
                    args[0] = Borland.Vcl.Units.SysUtils.IntToStr(model.Year);
                    args[1] = TypeOfComparativeValuesToStr(model.TypeOfComparativeValues);
                    if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1407, Borland.Vcl.Units.SysUtils.Format(message, args), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes) {
                        // Deletion goes through the model manager by the entry's address, not
                        // through this list directly; break leaves the loop at once, so the bound
                        // taken before the loop does not matter after removal.
                        base.ModelManager.DeleteModel(model.GetAddress());
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Reloads values into an existing entry, returning false if no entry matches or loading
        /// fails.
        /// </summary>
        public bool LoadComparativeValues(int aYear, KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues, string aFileName) {
            bool b;
            TKeyRatioComparativeFileModel g;
            g = FindComparativeFile(aYear, aTypeOfComparativeValues);
            b = g != null;
            if (b) {
                // Unlike the add overload, this passes empty terms and year 0 to the load.
                b = g.LoadComparativeValues(aFileName, "", 0);
            }
            return b;
        }
        /// <summary>
        /// Maps a comparison type to its resource text; any value other than the three listed gets
        /// the not-specified text.
        /// </summary>
        public string TypeOfComparativeValuesToStr(KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues) {
            string b;
            switch (aTypeOfComparativeValues) {
            case KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry:
                b = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueTypeCountry");
                break;
            case KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvRegion:
                b = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueTypeRegion");
                break;
            case KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tvcCompetitor:
                b = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueTypeCompetitor");
                break;
            default:
                b = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueTypeNotSpecified");
                break;
            }
            return b;
        }
        /// <summary>
        /// Compares two SNI codes after trimming and upper-casing both.
        /// </summary>
        public bool DoesSNICodesMatch([System.Runtime.InteropServices.In] string SNICode1, [System.Runtime.InteropServices.In] string SNICode2) {
            bool b;
            string g;
            string r;
            g = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.AnsiUpperCase(SNICode1));
            r = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.AnsiUpperCase(SNICode2));
            b = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(g, r) == 0;
            // When the full codes differ, each code that contains a space is cut using the
            // position of its first space and trimmed, and the comparison runs again on the
            // shortened strings; a code without a space is compared as it is.
            if (!b) {
                if (Borland.Delphi.Units.System.Pos(" ", g) > 0) {
                    g = Borland.Vcl.Units.SysUtils.Trim(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(g, 1, Borland.Delphi.Units.System.Pos(" ", g)));
                }
                if (Borland.Delphi.Units.System.Pos(" ", r) > 0) {
                    r = Borland.Vcl.Units.SysUtils.Trim(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(r, 1, Borland.Delphi.Units.System.Pos(" ", r)));
                }
                b = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(g, r) == 0;
            }
            return b;
        }
        /// <summary>
        /// Hidden from the property browser; writes go through SetDefaultTerms.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string DefaultTerms {
            get {
                return FDefaultTerms;
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetDefaultTerms(value);
            }
        }
        /// <summary>
        /// Forces the class constructor of the unit type to run before this class is first used.
        /// </summary>
        static TKeyRatioComparativeFileModels() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeFileModelUnit.Units.KeyRatioComparativeFileModelUnit).TypeHandle);
        }
        public TKeyRatioComparativeFileModels([System.Runtime.InteropServices.In] string Id) : base(Id) {
        }
        public TKeyRatioComparativeFileModels([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] string Caption) : base(Id, Caption) {
        }
        /// <summary>
        /// Builds the list from an XML node, passing the file version and the optional flag to the
        /// base constructor.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateXml")]
        public TKeyRatioComparativeFileModels(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa b) : base(ModelElement, FileVersion, b) {
        }
        public TKeyRatioComparativeFileModels() {
        }
        /// <summary>
        /// Imports one model read from a file into Self after checking its SNI code and any
        /// duplicate, and always frees that model, even if the import throws.
        /// </summary>
        private static bool ImportComparativeFileModel([System.Runtime.InteropServices.In] TKeyRatioComparativeFileModels Self, ref TComparativeFileImport context) {
            bool result = false;
            context.Continue = true;
            try {
                // The SNI check is skipped when the file's code is to be used; on a mismatch the
                // user decides whether to go on.
                if (!context.UseSNIInFile && !Self.DoesSNICodesMatch(context.KeyRatioEngineModel.SNICode, context.KeyRatioComparativeFileModel.SNICode)) {
                    string message = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueFileImportedWrongSNICode");
                    object[] args = new object[2];
                    args[0] = context.KeyRatioComparativeFileModel.SNICode;
                    args[1] = context.KeyRatioEngineModel.SNICode;
                    context.Continue = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1404, Borland.Vcl.Units.SysUtils.Format(message, args), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes;
                }
                // A duplicate year and type blocks the import unless the user agrees to delete it
                // and the deletion, which asks again, succeeds.
                if (context.Continue && Self.FindComparativeFile(context.KeyRatioComparativeFileModel.Year, context.KeyRatioComparativeFileModel.TypeOfComparativeValues) != null) {
                    context.Continue = false;
                    string message = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueFileImportedForThisYearAndTypeAskDelete");
                    object[] args = new object[2];
                    args[0] = Borland.Vcl.Units.SysUtils.IntToStr(context.KeyRatioComparativeFileModel.Year);
                    args[1] = Self.TypeOfComparativeValuesToStr(context.KeyRatioComparativeFileModel.TypeOfComparativeValues);
                    if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1405, Borland.Vcl.Units.SysUtils.Format(message, args), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes) {
                        context.Continue = Self.DeleteComparativeFile(context.KeyRatioComparativeFileModel.Year, context.KeyRatioComparativeFileModel.TypeOfComparativeValues);
                    }
                }
                // The add overload creates a new entry and loads the file into it, so only the
                // year and type of this model are used here.
                if (context.Continue) {
                    result = Self.AddComparativeFile(context.KeyRatioComparativeFileModel.Year, context.KeyRatioComparativeFileModel.TypeOfComparativeValues, context.aFileName, context.UseSNIInFile);
                }
            } finally {
                // Frees the model that was read, so callers must not use
                // context.KeyRatioComparativeFileModel after this returns.
                context.KeyRatioComparativeFileModel.Free();
            }
            return result;
        }
    }
}
