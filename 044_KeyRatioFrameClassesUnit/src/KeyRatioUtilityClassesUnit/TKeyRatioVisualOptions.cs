/*
 * Holds the display and printout settings for a key-ratio view: which buttons, columns and
 * checkboxes to show, how many decimals to use for each kind of value, the comparison year and
 * type, and the financial-year span. The constructor sets defaults, and Load reads a subset of
 * them from the TMEPSettings singleton under one registry section. Save writes that subset back to
 * the same section, along with the two financial-year dates. Assign copies another instance's
 * settings into this one. The object keeps the group list it is given and frees that list in
 * Dispose.
 */
using System;
using System.ComponentModel;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using CYVEVIASettingsUnit;

namespace KeyRatioUtilityClassesUnit
{
	public class TKeyRatioVisualOptions : IDisposable
	{
		/// <summary>
		/// The list passed to the constructor, or the one created in Assign. Dispose frees it, so a
		/// caller that hands a list in must not free it again.
		/// </summary>
		TObjectList ListOfKeyRatioGroups;
		TDateTime FFirstFinancialYearStart;
		TDateTime FLastFinancialYearEnd;
		bool FShowOverrides;
		bool FShowCalcSignsColumn;
		bool FShowDisplayDlgButton;
		bool FShowSelectCheckBoxes;
		bool FShowResetButton;
		bool FShowDefinitionAsFootNote;
		int FNumberOfDecimals;
		bool FIsSplitFinancialYear;
		string FReportName;
		int FComparativeYear;
		Int32 FCompareToKeyRatioYear;
		TTypeOfComparativeValues FComparativeType;
		bool FShowOnlyMiddleValue;
		bool FShowGraphButton;
		bool FShowAverageFormulaCheckBox;
		bool FReadOnly;
		bool FTabsColumnDown;
		bool FShowPrintOutCheckboxesInDlg;
		bool FShowKeyRatioValuesInComparativeMode;
		bool FShowKeyRatioValuesComparativeGraph;
		bool FPrintOnlySelectedRows;
		bool FPrintOnlyRowsWithValue;
		bool FDetailedReportAvaliable;
		
		bool FShowDlgBeforePrintoutCheckBox;
		bool FPrintAsCalculation;

		bool FPrintMeaningGlobal;
		bool FPrintDefinitionGlobal;
		bool FPrintOurCommentsGlobal;
		bool FPrintCommentsGlobal;
		bool FPrintUserCommentsGlobal;
		bool FPrintKeyRatioTermGlobal;
		int FNumberOfDecimalsMoney;
		int FNumberOfDecimalsPercent;
		int FNumberOfDecimalsOthers;
		bool FPortraitPage;
		int FNumberOfYearsInPrintout;
		/// <summary>
		/// Settings section used by every Load and Save call. It is fixed at construction, and
		/// Assign does not copy it, so two instances can keep separate stored settings.
		/// </summary>
		string FSectionInRegistry;
		bool FIsDraft;
		/// <summary>
		/// Set to 10 in the constructor and changed only through MaxNumberOfYears; Load, Save and
		/// Assign do not touch it.
		/// </summary>
		int FMaxNumberOfYears;

		// this is so I can keep track of whether this is disposed or not
		protected internal bool Disposed_;

		/// <summary>
		/// A null or empty section name falls back to "KeyRatio". The constructor only sets
		/// defaults and never calls Load, so stored settings apply only after an explicit Load.
		/// </summary>
		public TKeyRatioVisualOptions(TObjectList aListOfKeyRatioGroups, string aSectionInRegistry, bool aAutoSaveAndLoad = true)
			: base()
		{
			this.ListOfKeyRatioGroups = aListOfKeyRatioGroups;
			this.FSectionInRegistry = aSectionInRegistry;
			if (string.IsNullOrEmpty(this.FSectionInRegistry))
			{
				this.FSectionInRegistry = "KeyRatio";
			}
			// The start date defaults to the current moment, while the end stays at the zero
			// TDateTime value until it is set.
			this.FFirstFinancialYearStart = SysUtils.Now();
			this.FLastFinancialYearEnd = 0.0;
			this.FIsSplitFinancialYear = false;
			this.FShowOverrides = true;
			this.FShowCalcSignsColumn = false;
			this.FShowDisplayDlgButton = true;
			this.FShowSelectCheckBoxes = false;
			// ShowResetButton copies ShowOverrides only here, at construction; later changes to
			// either property do not affect the other.
			this.FShowResetButton = this.FShowOverrides;
			this.FShowGraphButton = false;
			this.FShowDefinitionAsFootNote = false;
			this.FNumberOfDecimals = 2;
			this.FReportName = "";
			// Both years start at -1, so GetSelectedFinancialYear returns "-1" until
			// CompareToKeyRatioYear is set.
			this.FComparativeYear = -1;
			this.FCompareToKeyRatioYear = -1;
			this.FComparativeType = TTypeOfComparativeValues.tcvNotSpecified;
			this.FShowOnlyMiddleValue = false;
			this.FReadOnly = false;
			this.FTabsColumnDown = true;
			this.FShowPrintOutCheckboxesInDlg = true;
			this.FShowKeyRatioValuesInComparativeMode = false;
			this.FShowKeyRatioValuesComparativeGraph = false;
			this.FPrintOnlySelectedRows = false;
			this.FPrintOnlyRowsWithValue = false;
			this.FDetailedReportAvaliable = false;
			this.FShowDlgBeforePrintoutCheckBox = true;
			this.FPrintAsCalculation = false;

			this.FPrintMeaningGlobal = true;
			this.FPrintDefinitionGlobal = true;
			this.FPrintOurCommentsGlobal = true;
			this.FPrintCommentsGlobal = true;
			this.FPrintUserCommentsGlobal = true;
			this.FPrintKeyRatioTermGlobal = true;

			this.FPortraitPage = true;
			// The three per-kind decimal counts start equal to NumberOfDecimals, which is 2. Load
			// also uses the current NumberOfDecimals as its fallback for them.
			this.FNumberOfDecimalsMoney = this.FNumberOfDecimals;
			this.FNumberOfDecimalsPercent = this.FNumberOfDecimals;
			this.FNumberOfDecimalsOthers = this.FNumberOfDecimals;
			this.FNumberOfYearsInPrintout = 5;
			this.FMaxNumberOfYears = 10;
		}

		/// <summary>
		/// The Disposed_ guard makes a second call do nothing, so the list is freed at most once.
		/// Whether freeing the list also frees the groups depends on its OwnsObjects setting, which
		/// Assign turns off.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				if (this.ListOfKeyRatioGroups != null)
				{
					this.ListOfKeyRatioGroups.Free();
				}
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Returns the held list itself, not a copy, so changes made through it affect this object
		/// and are freed by Dispose.
		/// </summary>
		public TObjectList GetListOfKeyRatioGroups()
		{
			return this.ListOfKeyRatioGroups;
		}

		/// <summary>
		/// Builds the year label from CompareToKeyRatioYear. For a split financial year it appends
		/// the next year after a slash, so year N gives "N/N+1". With the default -1 and a split
		/// year, the result is "-1/0".
		/// </summary>
		public string GetSelectedFinancialYear()
		{
			string result = SysUtils.IntToStr(this.CompareToKeyRatioYear);
			if (this.IsSplitFinancialYear)
			{
                result = result + "/" + SysUtils.IntToStr(this.CompareToKeyRatioYear + 1);
			}
			return result;
		}

		/// <summary>
		/// Each value read falls back to the given default when the section has no entry.
		/// PrintOnlyRowsWithValue falls back to true, so a Load with nothing stored sets it to true
		/// even though the constructor starts it at false. The stored key "ShowDlgFirstComp" feeds
		/// ShowDlgBeforePrintoutCheckBox.
		/// </summary>
		public void Load()
		{
			this.FShowDlgBeforePrintoutCheckBox = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "ShowDlgFirstComp", true);
			this.FPrintMeaningGlobal = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "PrintMeaningGlobal", true);
			this.FPrintDefinitionGlobal = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "PrintDefinitionGlobal", true);
			this.FPrintOurCommentsGlobal = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "PrintOurCommentsGlobal", true);
			this.FPrintCommentsGlobal = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "PrintCommentsGlobal", true);
			this.FPrintUserCommentsGlobal = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "PrintUserCommentsGlobal", true);
			this.FPrintKeyRatioTermGlobal = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "PrintKeyRatioTermGlobal", true);
			// These reads fall back to the current NumberOfDecimals, so setting NumberOfDecimals
			// before Load changes the default for all three counts.
			this.FNumberOfDecimalsMoney = TMEPSettings.GetInstance().ReadInteger(this.FSectionInRegistry, "NumberOfDecimalsMoney", this.FNumberOfDecimals);
			this.FNumberOfDecimalsPercent = TMEPSettings.GetInstance().ReadInteger(this.FSectionInRegistry, "NumberOfDecimalsPercent", this.FNumberOfDecimals);
			this.FNumberOfDecimalsOthers = TMEPSettings.GetInstance().ReadInteger(this.FSectionInRegistry, "NumberOfDecimalsOthers", this.FNumberOfDecimals);

			this.FNumberOfYearsInPrintout = TMEPSettings.GetInstance().ReadInteger(this.FSectionInRegistry, "NumberOfYearsInPrintout", 5);
			this.FPrintOnlyRowsWithValue = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "PrintOnlyRowsWithValue", true);
			this.FPortraitPage = TMEPSettings.GetInstance().ReadBool(this.FSectionInRegistry, "PortraitPage", true);
		}

		/// <summary>
		/// Writes under the same key names Load reads, including "ShowDlgFirstComp" for
		/// ShowDlgBeforePrintoutCheckBox, so a Save followed by a Load round-trips those values.
		/// </summary>
		public void Save()
		{
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "ShowDlgFirstComp", this.FShowDlgBeforePrintoutCheckBox);
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "PrintMeaningGlobal", this.FPrintMeaningGlobal);
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "PrintDefinitionGlobal", this.FPrintDefinitionGlobal);
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "PrintOurCommentsGlobal", this.FPrintOurCommentsGlobal);
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "PrintCommentsGlobal", this.FPrintCommentsGlobal);
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "PrintUserCommentsGlobal", this.FPrintUserCommentsGlobal);
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "PrintKeyRatioTermGlobal", this.FPrintKeyRatioTermGlobal);
			TMEPSettings.GetInstance().WriteInteger(this.FSectionInRegistry, "NumberOfDecimalsMoney", this.FNumberOfDecimalsMoney);
			TMEPSettings.GetInstance().WriteInteger(this.FSectionInRegistry, "NumberOfDecimalsPercent", this.FNumberOfDecimalsPercent);
			TMEPSettings.GetInstance().WriteInteger(this.FSectionInRegistry, "NumberOfDecimalsOthers", this.FNumberOfDecimalsOthers);

			TMEPSettings.GetInstance().WriteInteger(this.FSectionInRegistry, "NumberOfYearsInPrintout", this.FNumberOfYearsInPrintout);
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "PrintOnlyRowsWithValue", this.FPrintOnlyRowsWithValue);
			TMEPSettings.GetInstance().WriteBool(this.FSectionInRegistry, "PortraitPage", this.FPortraitPage);
			// The TDateTime values are written as floats under their own keys.
			TMEPSettings.GetInstance().WriteFloat(this.FSectionInRegistry, "FirstFinancialYearStart", this.FFirstFinancialYearStart);
			TMEPSettings.GetInstance().WriteFloat(this.FSectionInRegistry, "LastFinancialYearEnd", this.FLastFinancialYearEnd);
		}

		/// <summary>
		/// Copies settings from Source field by field. The section name, MaxNumberOfYears, IsDraft
		/// and ShowAverageFormulaCheckBox are not copied and keep this object's values. Source must
		/// not be null, because it is dereferenced right away.
		/// </summary>
		public void Assign(TKeyRatioVisualOptions Source)
		{
			// Creates a list when this instance has none, so the copy below always has a target.
			if (this.ListOfKeyRatioGroups == null)
			{
				this.ListOfKeyRatioGroups = new TObjectList();
			}
			if (Source.ListOfKeyRatioGroups != null)
			{
                // Fills this list with the same group objects as Source's list. Turning off
                // OwnsObjects afterwards means freeing or clearing this list leaves the shared
                // groups alive for Source.
                this.ListOfKeyRatioGroups.Assign(Source.ListOfKeyRatioGroups);
				this.ListOfKeyRatioGroups.OwnsObjects = false;
			}
			else
			{
				// When Source has no list, this list is emptied. OwnsObjects keeps whatever value
				// this list already has, so items it owns may be freed by the Clear.
				this.ListOfKeyRatioGroups.Clear();
			}
			this.FFirstFinancialYearStart = Source.FirstFinancialYearStart;
			this.FLastFinancialYearEnd = Source.LastFinancialYearEnd;
			this.FIsSplitFinancialYear = Source.IsSplitFinancialYear;
			this.FShowOverrides = Source.ShowOverrides;
			this.FShowCalcSignsColumn = Source.ShowCalcSignsColumn;
			this.FShowDisplayDlgButton = Source.ShowDisplayDlgButton;
			this.FShowSelectCheckBoxes = Source.ShowSelectCheckBoxes;
			this.FShowResetButton = Source.ShowResetButton;
			this.FShowGraphButton = Source.ShowGraphButton;
			// Two fields here are read straight from Source's private fields rather than through
			// properties. This works because both objects are of the same class.
			this.FShowDefinitionAsFootNote = Source.FShowDefinitionAsFootNote;
			this.FNumberOfDecimals = Source.NumberOfDecimals;
			this.FReportName = Source.ReportName;
			this.FComparativeYear = Source.ComparativeYear;
			this.FCompareToKeyRatioYear = Source.CompareToKeyRatioYear;
			this.FComparativeType = Source.ComparativeType;
			this.FShowOnlyMiddleValue = Source.ShowOnlyMiddleValue;
			this.FReadOnly = Source.FReadOnly;
			this.FTabsColumnDown = Source.TabsColumnDown;
			this.FShowPrintOutCheckboxesInDlg = Source.ShowPrintOutCheckboxesInDlg;
			this.FShowKeyRatioValuesInComparativeMode = Source.ShowKeyRatioValuesInComparativeMode;
			this.FShowKeyRatioValuesComparativeGraph = Source.ShowKeyRatioValuesComparativeGraph;
			this.FPrintOnlySelectedRows = Source.PrintOnlySelectedRows;
			this.FPrintOnlyRowsWithValue = Source.PrintOnlyRowsWithValue;
			this.FDetailedReportAvaliable = Source.DetailedReportAvaliable;
			this.FShowDlgBeforePrintoutCheckBox = Source.ShowDlgBeforePrintoutCheckBox;
			this.FPrintAsCalculation = Source.PrintAsCalculation;
			this.FPrintMeaningGlobal = Source.PrintMeaningGlobal;
			this.FPrintDefinitionGlobal = Source.PrintDefinitionGlobal;
			this.FPrintOurCommentsGlobal = Source.PrintOurCommentsGlobal;
			this.FPrintCommentsGlobal = Source.PrintCommentsGlobal;
			this.FPrintUserCommentsGlobal = Source.PrintUserCommentsGlobal;
			this.FPrintKeyRatioTermGlobal = Source.PrintKeyRatioTermGlobal;
			this.FPortraitPage = Source.PortraitPage;
			this.FNumberOfDecimalsMoney = Source.NumberOfDecimalsMoney;
			this.FNumberOfDecimalsPercent = Source.NumberOfDecimalsPercent;
			this.FNumberOfDecimalsOthers = Source.NumberOfDecimalsOthers;
			this.FNumberOfYearsInPrintout = Source.NumberOfYearsInPrintout;
		}

		/// <summary>
		/// Every property is marked Browsable(false), which hides it from designer property grids.
		/// Each one reads or writes its backing field directly, with no checks and no side effects.
		/// </summary>
		[Browsable(false)]
		public TDateTime FirstFinancialYearStart
		{
			get
			{
                return this.FFirstFinancialYearStart;
			}
			set
			{
				this.FFirstFinancialYearStart = value;
			}
		}

		[Browsable(false)]
		public TDateTime LastFinancialYearEnd
		{
			get
			{
				return this.FLastFinancialYearEnd;
			}
			set
			{
				this.FLastFinancialYearEnd = value;
			}
		}

		[Browsable(false)]
		public bool IsSplitFinancialYear
		{
			get
			{
				return this.FIsSplitFinancialYear;
			}
			set
			{
				this.FIsSplitFinancialYear = value;
			}
		}

		[Browsable(false)]
		public bool ShowOverrides
		{
			get
			{
				return this.FShowOverrides;
			}
			set
			{
				this.FShowOverrides = value;
			}
		}

		[Browsable(false)]
		public bool ShowCalcSignsColumn
		{
			get
			{
				return this.FShowCalcSignsColumn;
			}
			set
			{
				this.FShowCalcSignsColumn = value;
			}
		}

		[Browsable(false)]
		public bool ShowDisplayDlgButton
		{
			get
			{
				return this.FShowDisplayDlgButton;
			}
			set
			{
				this.FShowDisplayDlgButton = value;
			}
		}

		/// <summary>
		/// Starts equal to ShowOverrides, but after that is independent of it.
		/// </summary>
		[Browsable(false)]
		public bool ShowResetButton
		{
			get
			{
				return this.FShowResetButton;
			}
			set
			{
				this.FShowResetButton = value;
			}
		}

		[Browsable(false)]
		public bool ShowGraphButton
		{
			get
			{
				return this.FShowGraphButton;
			}
			set
			{
				this.FShowGraphButton = value;
			}
		}

		[Browsable(false)]
		public bool ShowSelectCheckBoxes
		{
			get
			{
				return this.FShowSelectCheckBoxes;
			}
			set
			{
				this.FShowSelectCheckBoxes = value;
			}
		}

		/// <summary>
		/// Changing this after construction or Load does not update NumberOfDecimalsMoney,
		/// NumberOfDecimalsPercent or NumberOfDecimalsOthers. It only affects the fallback used by
		/// the next Load.
		/// </summary>
		[Browsable(false)]
		public int NumberOfDecimals
		{
			get
			{
				return this.FNumberOfDecimals;
			}
			set
			{
				this.FNumberOfDecimals = value;
			}
		}

		[Browsable(false)]
		public string ReportName
		{
			get
			{
				return this.FReportName;
			}
			set
			{
				this.FReportName = value;
			}
		}

		/// <summary>
		/// Kept separate from CompareToKeyRatioYear; GetSelectedFinancialYear uses only
		/// CompareToKeyRatioYear.
		/// </summary>
		[Browsable(false)]
		public int ComparativeYear
		{
			get
			{
				return this.FComparativeYear;
			}
			set
			{
				this.FComparativeYear = value;
			}
		}

		[Browsable(false)]
		public TTypeOfComparativeValues ComparativeType
		{
			get
			{
				return this.FComparativeType;
			}
			set
			{
				this.FComparativeType = value;
			}
		}

		[Browsable(false)]
		public Int32 CompareToKeyRatioYear
		{
			get
			{
				return this.FCompareToKeyRatioYear;
			}
			set
			{
				this.FCompareToKeyRatioYear = value;
			}
		}

		[Browsable(false)]
		public bool ShowOnlyMiddleValue
		{
			get
			{
				return this.FShowOnlyMiddleValue;
			}
			set
			{
				this.FShowOnlyMiddleValue = value;
			}
		}

		/// <summary>
		/// The constructor never sets this field, so it starts as false. Assign does not copy it.
		/// </summary>
		[Browsable(false)]
		public bool ShowAverageFormulaCheckBox
		{
			get
			{
				return this.FShowAverageFormulaCheckBox;
			}
			set
			{
				this.FShowAverageFormulaCheckBox = value;
			}
		}

		/// <summary>
		/// Backed by FReadOnly, which Assign copies directly from Source's field.
		/// </summary>
		[Browsable(false)]
		public bool IsReadOnly
		{
			get
			{
				return this.FReadOnly;
			}
			set
			{
				this.FReadOnly = value;
			}
		}

		[Browsable(false)]
		public bool TabsColumnDown
		{
			get
			{
				return this.FTabsColumnDown;
			}
			set
			{
				this.FTabsColumnDown = value;
			}
		}

		[Browsable(false)]
		public bool ShowPrintOutCheckboxesInDlg
		{
			get
			{
				return this.FShowPrintOutCheckboxesInDlg;
			}
			set
			{
				this.FShowPrintOutCheckboxesInDlg = value;
			}
		}

		[Browsable(false)]
		public bool ShowKeyRatioValuesInComparativeMode
		{
			get
			{
				return this.FShowKeyRatioValuesInComparativeMode;
			}
			set
			{
				this.FShowKeyRatioValuesInComparativeMode = value;
			}
		}

		[Browsable(false)]
		public bool ShowKeyRatioValuesComparativeGraph
		{
			get
			{
				return this.FShowKeyRatioValuesComparativeGraph;
			}
			set
			{
				this.FShowKeyRatioValuesComparativeGraph = value;
			}
		}

		[Browsable(false)]
		public bool PortraitPage
		{
			get
			{
				return this.FPortraitPage;
			}
			set
			{
				this.FPortraitPage = value;
			}
		}

		[Browsable(false)]
		public bool PrintOnlySelectedRows
		{
			get
			{
				return this.FPrintOnlySelectedRows;
			}
			set
			{
				this.FPrintOnlySelectedRows = value;
			}
		}

		/// <summary>
		/// The constructor starts this at false, but Load falls back to true, and Save stores
		/// whatever value it has at the time.
		/// </summary>
		[Browsable(false)]
		public bool PrintOnlyRowsWithValue
		{
			get
			{
				return this.FPrintOnlyRowsWithValue;
			}
			set
			{
				this.FPrintOnlyRowsWithValue = value;
			}
		}

		[Browsable(false)]
		public bool DetailedReportAvaliable
		{
			get
			{
				return this.FDetailedReportAvaliable;
			}
			set
			{
				this.FDetailedReportAvaliable = value;
			}
		}

		/// <summary>
		/// Saved and loaded under the key "ShowDlgFirstComp", not under its own name.
		/// </summary>
		[Browsable(false)]
		public bool ShowDlgBeforePrintoutCheckBox
		{
			get
			{
				return this.FShowDlgBeforePrintoutCheckBox;
			}
			set
			{
				this.FShowDlgBeforePrintoutCheckBox = value;
			}
		}

		[Browsable(false)]
		public bool PrintDefinitionGlobal
		{
			get
			{
				return this.FPrintDefinitionGlobal;
			}
			set
			{
				this.FPrintDefinitionGlobal = value;
			}
		}

		[Browsable(false)]
		public bool PrintMeaningGlobal
		{
			get
			{
				return this.FPrintMeaningGlobal;
			}
			set
			{
				this.FPrintMeaningGlobal = value;
			}
		}

		[Browsable(false)]
		public bool PrintCommentsGlobal
		{
			get
			{
				return this.FPrintCommentsGlobal;
			}
			set
			{
				this.FPrintCommentsGlobal = value;
			}
		}

		[Browsable(false)]
		public bool PrintOurCommentsGlobal
		{
			get
			{
				return this.FPrintOurCommentsGlobal;
			}
			set
			{
				this.FPrintOurCommentsGlobal = value;
			}
		}

		[Browsable(false)]
		public bool PrintUserCommentsGlobal
		{
			get
			{
				return this.FPrintUserCommentsGlobal;
			}
			set
			{
				this.FPrintUserCommentsGlobal = value;
			}
		}

		[Browsable(false)]
		public bool PrintKeyRatioTermGlobal
		{
			get
			{
				return this.FPrintKeyRatioTermGlobal;
			}
			set
			{
				this.FPrintKeyRatioTermGlobal = value;
			}
		}

		/// <summary>
		/// Loaded and saved under its own key, with NumberOfDecimals as the load fallback.
		/// </summary>
		[Browsable(false)]
		public int NumberOfDecimalsMoney
		{
			get
			{
				return this.FNumberOfDecimalsMoney;
			}
			set
			{
				this.FNumberOfDecimalsMoney = value;
			}
		}

		[Browsable(false)]
		public int NumberOfDecimalsPercent
		{
			get
			{
				return this.FNumberOfDecimalsPercent;
			}
			set
			{
				this.FNumberOfDecimalsPercent = value;
			}
		}

		[Browsable(false)]
		public int NumberOfDecimalsOthers
		{
			get
			{
				return this.FNumberOfDecimalsOthers;
			}
			set
			{
				this.FNumberOfDecimalsOthers = value;
			}
		}

		/// <summary>
		/// Defaults to 5 in both the constructor and Load. No check ties it to MaxNumberOfYears.
		/// </summary>
		[Browsable(false)]
		public int NumberOfYearsInPrintout
		{
			get
			{
				return this.FNumberOfYearsInPrintout;
			}
			set
			{
				this.FNumberOfYearsInPrintout = value;
			}
		}

		/// <summary>
		/// Not saved, loaded or copied by Assign, so each instance keeps its constructor value of
		/// 10 unless this setter is called.
		/// </summary>
		[Browsable(false)]
		public int MaxNumberOfYears
		{
			get
			{
				return this.FMaxNumberOfYears;
			}
			set
			{
				this.FMaxNumberOfYears = value;
			}
		}

		/// <summary>
		/// Copied by Assign but not saved or loaded.
		/// </summary>
		[Browsable(false)]
		public bool PrintAsCalculation
		{
			get
			{
				return this.FPrintAsCalculation;
			}
			set
			{
				this.FPrintAsCalculation = value;
			}
		}

		/// <summary>
		/// The constructor never sets this field, so it starts as false. Save, Load and Assign
		/// leave it unchanged.
		/// </summary>
		[Browsable(false)]
		public bool IsDraft
		{
			get
			{
				return this.FIsDraft;
			}
			set
			{
				this.FIsDraft = value;
			}
		}
	}
}
