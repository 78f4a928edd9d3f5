/*
 * Gathers the content of one report page: audit steps, notes and risk notes kept in three lists
 * the page creates and frees, plus optional last-year and current-year closing figures. Notes come
 * from plain text, from form models looked up by name, or from the rows of a checklist grid
 * filtered by answer and status flags. All the form and grid paths end in the two-argument
 * AddNote, so a note is stored only when its text is not blank. TOwnReportAuditStep,
 * TOwnReportNote and TOwnReportRiskNote are small holders created by the page's Add methods.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;

namespace PrintOwnReportUnit
{
	[TUnitName("PrintOwnReportUnit")]
    public partial class TOwnReportPage : IDisposable
    {
        internal string FCaption;
        internal TItemMd FTreeMd;
        /// <summary>
        /// Either closing setter sets this to true and nothing resets it, so it tells a closing
        /// entered as 0.0 apart from one never entered.
        /// </summary>
        internal bool FClosingIsSet;
        internal double FLastYearClosing;
        internal double FCurrentYearClosing;
        internal bool FAlwaysShowWorkpaperCaption;
        /// <summary>
        /// The indexed getters read these lists with an as cast, so an item of another type comes
        /// back as null.
        /// </summary>
        internal TObjectList FAuditSteps;
        internal TObjectList FNotes;
        internal TObjectList FRiskNotes;
        protected internal bool Disposed_;
		
		internal TOwnReportAuditStep GetAuditStep(int I) { return FAuditSteps.get_Items(I) as TOwnReportAuditStep; }
		
		internal int GetAuditStepsCount() { return FAuditSteps.Count; }
		
		internal int GetNoteCount() { return FNotes.Count; }
		
		internal TOwnReportNote GetNotes(int I) { return FNotes.get_Items(I) as TOwnReportNote; }
		
		internal TOwnReportRiskNote GetRiskNote(int I) { return FRiskNotes.get_Items(I) as TOwnReportRiskNote; }
		
		internal int GetRiskNoteCount() { return FRiskNotes.Count; }
		
		/// <summary>
		/// Closing figures do not count here. With all three lists empty the result is false,
		/// unless AlwaysShowWorkpaperCaption is set, which makes an empty page count as having
		/// data.
		/// </summary>
		internal bool HasData() { int Result = default; if (FAuditSteps.Count <= 0 && !FAlwaysShowWorkpaperCaption && FNotes.Count <= 0 && FRiskNotes.Count <= 0) Result = 0; else Result = 1; return Result != 0; }
		
		internal void SetCurrentYearClosing([In] double Value) { FClosingIsSet = true; FCurrentYearClosing = Value; }
		
		internal void SetLastYearClosing([In] double Value) { FClosingIsSet = true; FLastYearClosing = Value; }
        
		public TOwnReportPage(string Caption, TItemMd TreeMd)
		{
			FCaption = Caption; FTreeMd = TreeMd; FClosingIsSet = false; FLastYearClosing = 0.0; FCurrentYearClosing = 0.0; FAlwaysShowWorkpaperCaption = false; FAuditSteps = new TObjectList(); FNotes = new TObjectList(); FRiskNotes = new TObjectList();
		}
        
		/// <summary>
		/// The Disposed_ flag makes a second call do nothing, so the lists are not freed twice.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_) {
				FAuditSteps.Free();
                FNotes.Free();
                FRiskNotes.Free();
                Disposed_ = true;
            }
        }
        
		[System.ComponentModel.Browsable(false)]
		public string Caption
		{
			get => FCaption;
			set => FCaption = value;
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool ClosingIsSet { get => FClosingIsSet; }
		
		[System.ComponentModel.Browsable(false)]
		public double LastYearClosing
		{
			get => FLastYearClosing;
			[param: In] set => SetLastYearClosing(value);
		}
		
		[System.ComponentModel.Browsable(false)]
		public double CurrentYearClosing
		{
			get => FCurrentYearClosing;
			[param: In] set => SetCurrentYearClosing(value);
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysShowWorkpaperCaption
		{
			get => FAlwaysShowWorkpaperCaption;
			set => FAlwaysShowWorkpaperCaption = value;
		}
		
		[System.Runtime.CompilerServices.IndexerName("AuditSteps"), System.ComponentModel.Browsable(false)]
		public TOwnReportAuditStep this[int I] {
			get => GetAuditStep(I);
		}
		
		[System.ComponentModel.Browsable(false)]
		public int AuditStepsCount { get => GetAuditStepsCount(); }
		
		[System.Runtime.CompilerServices.SpecialName]
		public TOwnReportNote get_Notes(int I) { return GetNotes(I); }
		
		[System.ComponentModel.Browsable(false)]
		public int NoteCount { get => GetNoteCount(); }
		
		[System.Runtime.CompilerServices.SpecialName]
		public TOwnReportRiskNote get_RiskNotes(int I) { return GetRiskNote(I); }
		
		[System.ComponentModel.Browsable(false)]
		public int RiskNoteCount { get => GetRiskNoteCount(); }
		
		/// <summary>
		/// Unlike AddNote, this appends without checking for blank text. It returns the new step so
		/// the caller can still change its header or note.
		/// </summary>
		public TOwnReportAuditStep AddAuditSteps(string Header, string Note)
		{
			TOwnReportAuditStep Result = default(TOwnReportAuditStep); Result = new TOwnReportAuditStep(Header, Note); FAuditSteps.Add(Result); return Result;
		}
		
		/// <summary>
		/// Both models are found with FindModel(name, false). The note model must be a TStrMd whose
		/// trimmed text is not empty, and the check model must be a TBoolMd set to true. Even then
		/// nothing is added unless StatusOk is true. For example, a checked note of "  x " with
		/// StatusOk false returns false. The stored text is the untrimmed value.
		/// </summary>
		public bool AddNote(string Caption, TMd FormMd, string NoteMdName, string CheckMdName, bool StatusOk)
		{
			bool Result = default;
			TMd NoteMd = default;
			TMd CheckMd = default;
			Result = false;
			if (FormMd != null) {
				NoteMd = FormMd.FindModel(NoteMdName, false);
				CheckMd = FormMd.FindModel(CheckMdName, false);
				if (NoteMd != null && NoteMd is TStrMd && !string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim((NoteMd as TStrMd).Value)) && CheckMd != null && CheckMd is TBoolMd && (CheckMd as TBoolMd).Value) {
					if (StatusOk) Result = AddNote(Caption, (NoteMd as TStrMd).Value);
				}
			}
			return Result;
		}
		
		/// <summary>
		/// This needs exactly three check model names, and returns false for a null array or any
		/// other length. The names are tried in order and trying stops at the first one that adds a
		/// note, so a call adds at most one note. If the first check is off and the second adds a
		/// note, the result is true and the third is never looked at. Any option value other than
		/// ncNotes or ncConclusion leaves the result false.
		/// </summary>
		public bool AddNoteCb3(string Caption, TMd FormMd, string NoteMdName, string[] CheckMdName, ReTypes.TReportIncludeNCOption ReportIncludeNCOption, ReTypes.TReportIncludeOptionSet ROptions)
		{
			bool Result = default;
			Result = false;
			if ((CheckMdName != null ? CheckMdName.Length : 0) == 3) {
				switch (ReportIncludeNCOption) {
				case ReTypes.TReportIncludeNCOption.ncNotes:
					Result = true;
					// Index 0 pairs with the add-to-PM flag, index 1 with the board letter flag
					// and index 2 with the modification flag.
					if (!AddNote(Caption, FormMd, NoteMdName, CheckMdName[0], (ROptions & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithAddToPM) != 0) && !AddNote(Caption, FormMd, NoteMdName, CheckMdName[1], (ROptions & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithAddToLetterForBoardOfDirectors) != 0)) Result = AddNote(Caption, FormMd, NoteMdName, CheckMdName[2], (ROptions & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithModification) != 0); break;
                case ReTypes.TReportIncludeNCOption.ncConclusion:
					Result = true;
					if (!AddNote(Caption, FormMd, NoteMdName, CheckMdName[0], (ROptions & ReTypes.TReportIncludeOptionSet.roConclusionMarkedWithAddToPM) != 0) && !AddNote(Caption, FormMd, NoteMdName, CheckMdName[1], (ROptions & ReTypes.TReportIncludeOptionSet.roConclusionMarkedWithAddToLetterForBoardOfDirectors) != 0)) Result = AddNote(Caption, FormMd, NoteMdName, CheckMdName[2], (ROptions & ReTypes.TReportIncludeOptionSet.roConclusionMarkedWithModification) != 0); break;
                }
			}
			return Result;
		}
		
		/// <summary>
		/// Empty or whitespace-only text is rejected and false is returned. Otherwise the note is
		/// stored as given, not trimmed.
		/// </summary>
		public bool AddNote(string Caption, string Note)
		{
			bool Result = default;
			Result = false;
			if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Note))) {
				FNotes.Add(new TOwnReportNote(Caption, Note)); Result = true;
            }
			return Result;
		}
		
		/// <summary>
		/// Every AddNote call in this method passes non-blank text, so each one succeeds. The
		/// result therefore ends up true exactly when at least one note was added for any row.
		/// </summary>
		public bool AddNoteChecklist(TGridMd GridMd, string AnswerCol, string CaptionCol, string CommentCol, string AddToPmCol, ReTypes.TWhenStatusSet StatusSet, bool NotSet)
		{
			bool Result = default;
			int I = default;
			int Limit = default;
			string A = default;
			string Caption = default;
			string Comment = default;
			bool AddToPM = default;
            Result = false;
			Limit = GridMd.RowCount();
			I = 0;
			// With RowCount of zero, Limit-1 is -1, so the do-while body is skipped and false is
			// returned.
			if (Limit-1 >= I) {
				do {
					// Rows whose boolean "menu" column is true are skipped. Each column named here
					// must exist in the grid, because its cell is read directly.
					if (!((TBoolMd) ((TColMd) GridMd.FindModel("menu", false))[I]).Value) {
						A = ((TStrMd) ((TColMd) GridMd.FindModel(AnswerCol, false))[I]).Value;
						Comment = Borland.Vcl.Units.SysUtils.Trim(((TStrMd) ((TColMd) GridMd.FindModel(CommentCol, false))[I]).Value);
						AddToPM = ((TBoolMd) ((TColMd) GridMd.FindModel(AddToPmCol, false))[I]).Value;
						// A row is handled when it has an answer, when it has no answer and NotSet
						// is true, or when the wsNote flag is set and the trimmed comment is not
						// empty.
						if (!string.IsNullOrEmpty(A) || string.IsNullOrEmpty(A) & NotSet || (StatusSet & ReTypes.TWhenStatusSet.wsNote) != 0 && !string.IsNullOrEmpty(Comment)) {
							Caption = Borland.Vcl.Units.SysUtils.Trim(((TStrMd) ((TColMd) GridMd.FindModel(CaptionCol, false))[I]).Value);
							// These checks are independent, not else-if. One row can add both an
							// answer note and a comment note, so a "no" answer with a comment can
							// give two entries.
							if (A == "yes" && (StatusSet & ReTypes.TWhenStatusSet.wsYes) != 0) Result = AddNote(Caption, "Ja");
							if (A == "no" && (StatusSet & ReTypes.TWhenStatusSet.wsNo) != 0) Result = AddNote(Caption, "Nej");
							if (A == "na" && (StatusSet & ReTypes.TWhenStatusSet.wsNotApplicableChklst) != 0) Result = AddNote(Caption, "E/T (Ej tillämpligt)");
							// A comment is added only when the row's add-to-PM cell is true as
							// well as the wsNote flag being set.
							if (AddToPM && !string.IsNullOrEmpty(Comment) && (StatusSet & ReTypes.TWhenStatusSet.wsNote) != 0) Result = AddNote(Caption, Comment);
							if (string.IsNullOrEmpty(A)) {
								if (NotSet) Result = AddNote(Caption, "Ingen status");
                            }
                        }
                    }
					I++;
				}
				while (!(I == Limit));
			}
			return Result;
		}
		
		/// <summary>
		/// Risk notes are appended without any check on blank text or duplicates.
		/// </summary>
		public void AddRisk(string Text, string Posts, string AccountClaimRefs, ReTypes.TRiskType RiskType) { FRiskNotes.Add(new TOwnReportRiskNote(Text, Posts, AccountClaimRefs, RiskType)); }
    }
    
    [TUnitName("PrintOwnReportUnit")]
    public partial class TOwnReportAuditStep
    {
        /// <summary>
        /// Header and note can be changed after the step is created, unlike the read-only fields of
        /// the note and risk note classes.
        /// </summary>
        internal string FHeader;
        internal string FNote;
        
        public TOwnReportAuditStep(string Header, string Note)
        {
            FHeader = Header;
            FNote = Note;
        }
        
	    [System.ComponentModel.Browsable(false)]
	    public string Header
	    {
		    get => FHeader;
		    set => FHeader = value;
	    }
	    
	    [System.ComponentModel.Browsable(false)]
	    public string Note
	    {
		    get => FNote;
		    set => FNote = value;
	    }
    }
    
    [TUnitName("PrintOwnReportUnit")]
    public partial class TOwnReportNote
    {
        internal string FCaption;
        internal string FNote;
        
        public TOwnReportNote(string Caption, string Note)
        {
            FCaption = Caption;
            FNote = Note;
        }
        
	    [System.ComponentModel.Browsable(false)]
	    public string Caption { get => FCaption; }
	    
	    [System.ComponentModel.Browsable(false)]
	    public string Note { get => FNote; }
    }
    
    [TUnitName("PrintOwnReportUnit")]
    public partial class TOwnReportRiskNote
    {
        internal string FText;
        internal string FPosts;
        internal string FAccountClaimRefs;
        internal ReTypes.TRiskType FRiskType;
        
        public TOwnReportRiskNote(string Text, string Posts, string AccountClaimRefs, ReTypes.TRiskType RiskType)
        {
            FText = Text;
            FPosts = Posts;
            FAccountClaimRefs = AccountClaimRefs;
            FRiskType = RiskType;
        }
        
	    [System.ComponentModel.Browsable(false)]
	    public string Text { get => FText; }
	    
	    [System.ComponentModel.Browsable(false)]
	    public string Posts { get => FPosts; }
	    
	    [System.ComponentModel.Browsable(false)]
	    public string AccountClaimRefs { get => FAccountClaimRefs; }
	    
	    [System.ComponentModel.Browsable(false)]
	    public ReTypes.TRiskType RiskType { get => FRiskType; }
    }
}
