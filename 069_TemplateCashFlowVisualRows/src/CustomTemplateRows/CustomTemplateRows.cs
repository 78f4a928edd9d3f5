/*
 * Stores extra captions for each row, keyed by kind and language, in three name=value string
 * lists: general captions, sum captions and total-sum captions. Each entry is written as
 * "Kind@$@Language=Caption", and an empty caption is stored as a marker so that the entry is kept.
 * When a language is added or deleted, the row updates the matching entries in all three lists.
 * The manager keeps chart-of-accounts captions and ids in two parallel lists, reads and writes
 * them with the XML, and notifies listeners when they change. Its SavePreCompiled flag makes each
 * row's DoWrite skip writing captions for the length of that save.
 */
namespace CustomTemplateRows {
    using System;

    public partial class TCustomTemplateDataRow : CustomDataRows.TCustomDataRow {
        internal const string cKindLanguageDelimiter = "@$@";
        /// <summary>
        /// Stored in place of an empty caption, because assigning an empty value through Values
        /// removes the line from a VCL string list; Local_GetAdditionalCaption turns it back into
        /// "".
        /// </summary>
        internal const string cEmptyAdditionalCaption = "@$%#@$%#";
        internal Borland.Vcl.TStringList FAdditionalCaptions;
        /// <summary>
        /// Index 0 holds sum captions and index 1 holds total-sum captions; each public sum method
        /// picks one with TotalSum ? 1 : 0.
        /// </summary>
        internal Borland.Vcl.TStringList[] FAdditionalSumCaptions;

        internal void Local_ClearAdditionalCaptions(Borland.Vcl.TStrings StrList) {
            StrList.Clear();
        }

        /// <summary>
        /// Adds the pair or overwrites its caption, since set_Values replaces the value of an
        /// existing name. A null or empty caption is stored as the marker.
        /// </summary>
        internal void Local_AddAdditionalCaption(string Kind, string Language, string aCaption, Borland.Vcl.TStrings StrList) {
            string L_aCaption = aCaption;
            if (string.IsNullOrEmpty(L_aCaption)) {
                L_aCaption = cEmptyAdditionalCaption;
            }
            StrList.set_Values(Kind + cKindLanguageDelimiter + Language, L_aCaption);
        }

        /// <summary>
        /// A kind/language pair that isn't present is ignored.
        /// </summary>
        internal void Local_DeleteAdditionalCaption(string Kind, string Language, Borland.Vcl.TStrings StrList) {
            int L_Index = StrList.IndexOfName(Kind + cKindLanguageDelimiter + Language);
            if (L_Index != -1) {
                StrList.Delete(L_Index);
            }
        }

        /// <summary>
        /// Returns false with a null caption when the pair is absent. Returns true with "" when the
        /// stored value is the empty marker.
        /// </summary>
        internal bool Local_GetAdditionalCaption(string Kind, string Language, out string aCaption, Borland.Vcl.TStrings StrList) {
            aCaption = null;
            int L_Index = StrList.IndexOfName(Kind + cKindLanguageDelimiter + Language);
            bool result = L_Index != -1;
            if (result) {
                aCaption = StrList.get_ValueFromIndex(L_Index);
                if (aCaption == cEmptyAdditionalCaption) {
                    aCaption = "";
                }
            }
            return result;
        }

        internal bool Local_HasAdditionalCaptions(Borland.Vcl.TStrings StrList) {
            return StrList.Count > 0;
        }

        protected internal override void DoRead(AccountRowManagerXml.IXMLDataRowType XMLDataRow) {
            base.DoRead(XMLDataRow);

            // Assigning CommaText replaces the whole list. StrictDelimiter, set in the
            // constructor, splits only on commas, so spaces inside captions survive.
            FAdditionalCaptions.CommaText = XMLDataRow.AdditionalCaptions;
            FAdditionalSumCaptions[0].CommaText = XMLDataRow.AdditionalSumCaptions;
            FAdditionalSumCaptions[1].CommaText = XMLDataRow.AdditionalTotalSumCaptions;
        }

        protected internal override void DoWrite(AccountRowManagerXml.IXMLDataRowType XMLDataRow, AccountRowManagerTypes.TDataRowManagerStates State) {
            base.DoWrite(XMLDataRow, State);

            // While the manager runs SavePreCompiled, the three caption attributes are left
            // unwritten in the XML.
            if (!((TCustomTemplateDataRowManager)RowManager).FSavePreCompiled) {
                XMLDataRow.AdditionalCaptions = FAdditionalCaptions.CommaText;
                XMLDataRow.AdditionalSumCaptions = FAdditionalSumCaptions[0].CommaText;
                XMLDataRow.AdditionalTotalSumCaptions = FAdditionalSumCaptions[1].CommaText;
            }
        }

        private void LocalAddCaption(string aLanguage, Borland.Vcl.TStrings StrList) {
            if (StrList.Count > 0) {
                Borland.Vcl.TStringList AddCaption = new Borland.Vcl.TStringList();
                try {
                    AddCaption.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
                    for (int I = 0; I <= StrList.Count - 1; I++) {
                        string Kind = StrList.get_Names(I) ?? "";
                        // Math.Max turns a missing delimiter (-1) into length 0, so Substring
                        // yields an empty kind instead of throwing.
                        AddCaption.Add(Kind.Substring(0, Math.Max(0, Kind.IndexOf(cKindLanguageDelimiter))));
                    }

                    for (int I = 0; I <= AddCaption.Count - 1; I++) {
                        // The empty caption becomes cEmptyAdditionalCaption inside
                        // Local_AddAdditionalCaption, so the new entry is kept.
                        Local_AddAdditionalCaption(AddCaption.get_Strings(I), aLanguage, "", StrList);  //Emptyvalue
                    }
                }
                finally {
                    AddCaption.Free();
                }
            }
        }

        protected internal override void AddLanguage(string aLanguage) {
            base.AddLanguage(aLanguage);
            LocalAddCaption(aLanguage, FAdditionalCaptions);
            LocalAddCaption(aLanguage, FAdditionalSumCaptions[0]);
            LocalAddCaption(aLanguage, FAdditionalSumCaptions[1]);
        }

        /// <summary>
        /// Removes every line whose text contains "@$@" followed by the language. The loop walks
        /// backwards so that Delete doesn't shift indices that are still to be checked.
        /// </summary>
        private void LocalDeleteCaption(string aLanguage, Borland.Vcl.TStrings StrList) {
            string LValue = cKindLanguageDelimiter + aLanguage;
            for (int I = StrList.Count - 1; I >= 0; I--) {
                if (Borland.Delphi.Units.System.Pos(LValue, StrList.get_Strings(I)) > 0) {
                    StrList.Delete(I);
                }
            }
        }

        /// <summary>
        /// The base class handles its own language data first, then all three caption lists are
        /// pruned.
        /// </summary>
        protected internal override void DeleteLanguage(string aLanguage) {
            base.DeleteLanguage(aLanguage);
            LocalDeleteCaption(aLanguage, FAdditionalCaptions);
            LocalDeleteCaption(aLanguage, FAdditionalSumCaptions[0]);
            LocalDeleteCaption(aLanguage, FAdditionalSumCaptions[1]);
        }

        public TCustomTemplateDataRow(RowUnit.TRowManager aRowManager) : base(aRowManager) {
            // The array must exist before its two slots are filled below.
            FAdditionalSumCaptions = new Borland.Vcl.TStringList[2];
            FAdditionalCaptions = new Borland.Vcl.TStringList();
            FAdditionalCaptions.StrictDelimiter = true;

            FAdditionalSumCaptions[0] = new Borland.Vcl.TStringList();
            FAdditionalSumCaptions[0].StrictDelimiter = true;

            FAdditionalSumCaptions[1] = new Borland.Vcl.TStringList();
            FAdditionalSumCaptions[1].StrictDelimiter = true;
        }

        /// <summary>
        /// The Disposed_ guard makes a second call do nothing. The caption lists are freed and
        /// their references cleared before base.Destroy runs.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                object captions = FAdditionalCaptions;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref captions);
                FAdditionalCaptions = null;
                object sumCaptions = FAdditionalSumCaptions[0];
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref sumCaptions);
                FAdditionalSumCaptions[0] = null;
                object totalSumCaptions = FAdditionalSumCaptions[1];
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref totalSumCaptions);
                FAdditionalSumCaptions[1] = null;
                base.Destroy();

                Disposed_ = true;
            }
        }

        public void ClearAdditionalCaptions() {
            Local_ClearAdditionalCaptions(FAdditionalCaptions);
        }

        public void AddAdditionalCaption(string Kind, string Language, string aCaption) {
            Local_AddAdditionalCaption(Kind, Language, aCaption, FAdditionalCaptions);
        }

        public void DeleteAdditionalCaption(string Kind, string Language) {
            Local_DeleteAdditionalCaption(Kind, Language, FAdditionalCaptions);
        }

        public bool GetAdditionalCaption(string Kind, string Language, out string aCaption) {
            return Local_GetAdditionalCaption(Kind, Language, out aCaption, FAdditionalCaptions);
        }

        public bool HasAdditionalCaptions() {
            return Local_HasAdditionalCaptions(FAdditionalCaptions);
        }

        public void ClearAdditionalSumCaptions(bool TotalSum) {
            Local_ClearAdditionalCaptions(FAdditionalSumCaptions[TotalSum ? 1 : 0]);
        }

        public void AddAdditionalSumCaption(string Kind, string Language, string aCaption, bool TotalSum) {
            Local_AddAdditionalCaption(Kind, Language, aCaption, FAdditionalSumCaptions[TotalSum ? 1 : 0]);
        }

        public void DeleteAdditionalSumCaption(string Kind, string Language, bool TotalSum) {
            Local_DeleteAdditionalCaption(Kind, Language, FAdditionalSumCaptions[TotalSum ? 1 : 0]);
        }

        public bool GetAdditionalSumCaption(string Kind, string Language, out string aCaption, bool TotalSum) {
            return Local_GetAdditionalCaption(Kind, Language, out aCaption, FAdditionalSumCaptions[TotalSum ? 1 : 0]);
        }

        public bool HasAdditionalSumCaptions(bool TotalSum) {
            return Local_HasAdditionalCaptions(FAdditionalSumCaptions[TotalSum ? 1 : 0]);
        }
    }

    //*****************************************************************************
    //************************TCustomTemplateDataRowManager************************
    //*****************************************************************************
    public partial class TCustomTemplateDataRowManager : CustomDataRows.TCustomDataRowManager {
        /// <summary>
        /// Captions parallel to FUsedChartOfAccountsId: the same index describes the same chart of
        /// accounts, and Add/Remove change both lists together.
        /// </summary>
        internal Borland.Vcl.TStringList FUsedChartOfAccounts;
        internal Borland.Vcl.TStringList FUsedChartOfAccountsId;
        /// <summary>
        /// Set by SavePreCompiled only while its save runs, so later saves by this manager
        /// still write row captions.
        /// </summary>
        protected internal bool FSavePreCompiled;

        protected internal virtual void DoAddChartOfAccountsId(string aCoaId) {
        }

        protected internal virtual void DoRemoveChartOfAccountsId(string aCoaId) {
        }

        /// <summary>
        /// Both lists are cleared first, so reading replaces the earlier contents instead of
        /// appending to them.
        /// </summary>
        protected internal override void DoRead(AccountRowManagerXml.IXMLDataRowManagerType XMLDataRowManager) {
            FUsedChartOfAccounts.Clear();
            FUsedChartOfAccountsId.Clear();

            base.DoRead(XMLDataRowManager);
            for (int i = 0; i <= XMLDataRowManager.UsedCOAId.GetCount() - 1; i++) {
                FUsedChartOfAccountsId.Add(XMLDataRowManager.UsedCOAId[i]);
            }

            for (int i = 0; i <= XMLDataRowManager.UsedCOA.GetCount() - 1; i++) {
                FUsedChartOfAccounts.Add(XMLDataRowManager.UsedCOA[i]);
            }
        }

        /// <summary>
        /// Appends ids and captions to the XML lists in list order, keeping the pairing by index
        /// for DoRead.
        /// </summary>
        protected internal override void DoWrite(AccountRowManagerXml.IXMLDataRowManagerType XMLDataRowManager) {
            base.DoWrite(XMLDataRowManager);

            for (int i = 0; i <= FUsedChartOfAccountsId.Count - 1; i++) {
                XMLDataRowManager.UsedCOAId.Add(FUsedChartOfAccountsId.get_Strings(i));
            }

            for (int i = 0; i <= FUsedChartOfAccounts.Count - 1; i++) {
                XMLDataRowManager.UsedCOA.Add(FUsedChartOfAccounts.get_Strings(i));
            }
        }

        protected internal override CustomDataRows.TCustomDataRow CreateRow() {
            return null;
        }

        public TCustomTemplateDataRowManager() {
            // Adds the compress state to whatever state flags the base constructor set.
            FState |= AccountRowManagerTypes.TDataRowManagerStates.dsStandardChartOfAccountsCompress;
            FUsedChartOfAccounts = new Borland.Vcl.TStringList();
            FUsedChartOfAccountsId = new Borland.Vcl.TStringList();
        }

        /// <summary>
        /// Here base.Destroy runs before the chart-of-accounts lists are freed; Disposed_ makes
        /// repeated calls no-ops.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                base.Destroy();

                object usedChartOfAccounts = FUsedChartOfAccounts;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref usedChartOfAccounts);
                FUsedChartOfAccounts = null;
                object usedChartOfAccountsId = FUsedChartOfAccountsId;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref usedChartOfAccountsId);
                FUsedChartOfAccountsId = null;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The finally block clears the flag even when SaveStream throws, so later saves write
        /// captions again.
        /// </summary>
        public void SavePreCompiled(Borland.Vcl.TStream aStream) {
            FSavePreCompiled = true;
            try {
                SaveStream(aStream);
            }
            finally {
                FSavePreCompiled = false;
            }
        }

        /// <summary>
        /// Returns the first visual row manager, or null when there is none. Only the list returned
        /// by GetAllVisualRowManagers is freed here, not its items.
        /// </summary>
        public object GetVisualRowManager() {
            Borland.Vcl.TList FVisualRowManagers = GetAllVisualRowManagers();
            object result;
            if (FVisualRowManagers.Count > 0) {
                result = FVisualRowManagers.get_Items(0);
            }
            else {
                result = null;
            }
            FVisualRowManagers.Free();
            return result;
        }

        /// <summary>
        /// An id that is already present is ignored entirely; its caption is not updated and no
        /// notification is sent.
        /// </summary>
        public void AddChartOfAccountsId(string aCaption, string aCoaId) {
            if (FUsedChartOfAccountsId.IndexOf(aCoaId) == -1) {
                FUsedChartOfAccounts.Add(aCaption);
                FUsedChartOfAccountsId.Add(aCoaId);
                DoAddChartOfAccountsId(aCoaId);
                DoNotify(CustomDataRows.TRowManagerCommand.rmcChartOfAccountsChanged, this);
            }
        }

        /// <summary>
        /// An unknown id is ignored; otherwise only the caption at the matching index changes.
        /// </summary>
        public void RenameChartOfAccounts(string aCoaId, string aCoaCaption) {
            int LIndex = FUsedChartOfAccountsId.IndexOf(aCoaId);
            if (LIndex != -1) {
                FUsedChartOfAccounts.set_Strings(LIndex, aCoaCaption);
                DoNotify(CustomDataRows.TRowManagerCommand.rmcChartOfAccountsChanged, this);
            }
        }

        public void RemoveChartOfAccountsId(string aCoaId) {
            int LIndex = FUsedChartOfAccountsId.IndexOf(aCoaId);
            if (LIndex != -1) {
                // The hook runs before either list is changed, so the entry is still present while
                // it executes.
                DoRemoveChartOfAccountsId(aCoaId);
                FUsedChartOfAccounts.Delete(LIndex);
                FUsedChartOfAccountsId.Delete(LIndex);
                DoNotify(CustomDataRows.TRowManagerCommand.rmcChartOfAccountsChanged, this);
            }
        }

        /// <summary>
        /// Exposes the live list; edits made through it skip DoNotify and the Do*ChartOfAccountsId
        /// hooks.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TStringList UsedChartOfAccounts {
            get { return FUsedChartOfAccounts; }
            set { FUsedChartOfAccounts = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TStringList UsedChartOfAccountsId {
            get { return FUsedChartOfAccountsId; }
            set { FUsedChartOfAccountsId = value; }
        }
    }
}
