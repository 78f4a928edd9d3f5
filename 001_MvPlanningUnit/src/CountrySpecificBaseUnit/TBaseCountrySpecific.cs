/*
 * Abstract base for country-specific behaviour in an audit planning application. It keeps the
 * storage unit passed to its constructor and implements IChartOfAccounts by forwarding each
 * explicit interface member to a protected method. It declares abstract hooks that subclasses must
 * supply for building navigation tree data and status buttons, and gives virtual defaults that
 * return empty, false or zero. Static helpers convert amount-of-documentation settings between
 * lowercase keys, "am..." names, single enum values, comma text and flag sets, and add or clear
 * those flags on tree items. VisibleAmountOfDocumentation reads the chosen amount from the active
 * storage unit's model and tests the matching bit on an item.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerUIInterfaceUnit;

namespace CountrySpecificBaseUnit
{
	/// <summary>
	/// Base class for all country dependent issues
	/// </summary>
	[TUnitName("CountrySpecificBaseUnit")]
	public abstract partial class TBaseCountrySpecific : IChartOfAccounts
	{
		/// <summary>
		/// Storage unit given to the constructor; no method in this class reads it, so it is held
		/// for subclasses.
		/// </summary>
		protected internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Subclasses supply the language text that the LocalLanguage property returns.
		/// </summary>
		protected internal abstract string GetLocalLanguage();

		public TBaseCountrySpecific(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			FAppStorageUnit = AppStorageUnit;
		}

		/// <summary>
		/// Hidden from property browsers; every read calls the abstract GetLocalLanguage again
		/// rather than caching the value.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string LocalLanguage
		{
			get
			{
				return GetLocalLanguage();
			}
		}

		/// <summary>
		/// Both template-type defaults return 0, the empty set, so a country offers no template
		/// types unless it overrides these.
		/// </summary>
		public virtual ReSimpleTypesUnit.TTemplateTypes PossibleWpTemplateTypes()
		{
			return 0;
		}

		public virtual ReSimpleTypesUnit.TTemplateTypes PossibleAuditStepTemplateTypes()
		{
			return 0;
		}

		public virtual bool GetDefaultWpTemplateArchive(out string FilePath, out ReSimpleTypesUnit.TTemplateType TemplateType)
		{
			// By default no archive is offered: the result stays false, FilePath is empty and
			// TemplateType is the enum's default value.
			bool Result = false;
			FilePath = "";
			TemplateType = default(ReSimpleTypesUnit.TTemplateType);

			new Exception("No default template");

			return Result;
		}

		public virtual string GetDefaultAuditStepTemplateFileName()
		{
			string Result;

			// Builds the path next to the executable; IncludeTrailingBackslash ensures a
			// separator, so an exe at C:\App\x.exe gives C:\App\StdAuditTemplateRs.dat.
			Result = SysUtils.IncludeTrailingBackslash(SysUtils.ExtractFilePath(Forms.Application.ExeName)) + "StdAuditTemplateRs.dat";
			return Result;
		}

		public abstract void CreateFundamentalData(MvNavigationTreeUnit.TItemMd TreeItem);
		public abstract void CreatePlanningData(MvNavigationTreeUnit.TItemMd TreeItem);
		public abstract void CreateExameningData(MvNavigationTreeUnit.TItemMd TreeItem);
		public abstract void CreateConclusionData(MvNavigationTreeUnit.TItemMd TreeItem);
		public abstract void CreateReportingData(MvNavigationTreeUnit.TItemMd ParentItem);
		/// <summary>
		/// Each subclass builds and returns the root navigation item; the Create...Data hooks above
		/// fill given tree items.
		/// </summary>
		public abstract MvNavigationTreeUnit.TItemMd
			TreeFactory();

		public abstract bool UseEstimationInErrorOnPosts();

		public abstract int GetNumberOfStatusButtons();
		/// <summary>
		/// Subclasses fill in WhenStatus, Hint and Width for a button index, presumably in the
		/// range 0 to GetNumberOfStatusButtons() - 1.
		/// </summary>
		public abstract void GetStatusButtonProperties(int IndexOfButton, ref ReTypes.TWhenStatus WhenStatus, ref string Hint, ref int Width);
		public abstract string GetStatusAsString(ReTypes.TWhenStatus Status, [DefaultParameterValue(false)] bool GetCaptionStr);

		/// <summary>
		/// Virtual so a country can return real account data; the base returns null, which the
		/// interface member passes on unchanged.
		/// </summary>
		protected internal virtual AccountsManagerUIInterfaceUnit.TAccountInfoObject GetAccountInfo(string AccountId, bool ShowList)
		{
			return null;
		}

		/// <summary>
		/// Explicit interface members forward to the protected methods, so IChartOfAccounts callers
		/// get whatever the class or a subclass provides.
		/// </summary>
		AccountsManagerUIInterfaceUnit.TAccountInfoObject IChartOfAccounts.GetAccountInfo(string AccountId, bool ShowList)
		{
			return GetAccountInfo(AccountId, ShowList);
		}

		protected internal AccountsManagerInterfaceUnit.TAccountType GetAccountType(string AccountId)
		{
			// Ordinal comparison of the trimmed id against "1" and "3": any id starting with '1'
			// or '2' is a balance account, for example "1500" or "2999". Ids such as "3000",
			// "0999" or an empty string fall to the result type.
			if ((string.CompareOrdinal(SysUtils.Trim(AccountId), "1") >= 0) && (string.CompareOrdinal(SysUtils.Trim(AccountId), "3") < 0))
				return AccountsManagerInterfaceUnit.TAccountType.atBalance;
			else
				return AccountsManagerInterfaceUnit.TAccountType.atResult;
		}

		AccountsManagerInterfaceUnit.TAccountType IChartOfAccounts.GetAccountType(string AccountId)
		{
			return GetAccountType(AccountId);
		}

		/// <summary>
		/// Not virtual, so the interface answer cannot be changed by a subclass.
		/// </summary>
		protected internal bool GetAccountInternal(string AccountId)
		{
			bool Result = false;
			string TrimmedId = SysUtils.Trim(AccountId);

			// An empty or whitespace-only id yields false, and the length check keeps the index
			// below from going out of range.
			if ((TrimmedId != null) && (TrimmedId.Length > 0))
			{
				char FirstChar = TrimmedId[0];
				// Ids whose first character is '0' or '9' count as internal, for example "0100"
				// and "9000"; "1000" does not.
				if ((FirstChar == '0') || (FirstChar == '9'))
					Result = true;
			}

			return Result;
		}

		bool IChartOfAccounts.GetAccountInternal(string AccountId)
		{
			return GetAccountInternal(AccountId);
		}

		/// <summary>
		/// Does nothing in the base, and it is not virtual, so the interface call has no effect
		/// here.
		/// </summary>
		protected internal void ShowList(string AccountId)
		{
		}

		void IChartOfAccounts.ShowList(string AccountId)
		{
			ShowList(AccountId);
		}

		/// <summary>
		/// NewValue is empty and the result false, meaning no help id is supplied for any form.
		/// </summary>
		public virtual bool GetFormHelpId(MvModelUnit.TMd FormMd, string GuiClassName, int ExtraState, out string NewValue)
		{
			NewValue = "";

			return false;
		}

		public virtual string GetOwnReportPageGroupText(ReTypes.TReportIncludePageGroup PageGroup)
		{
			return "";
		}

		public virtual bool IsFormInPageGroup(MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions)
		{
			return false;
		}

		/// <summary>
		/// Both risk checks accept any given value by default; a country overrides them to exclude
		/// some.
		/// </summary>
		public virtual bool UseMateriality(MvAuditStepModelsUnit.TMateriality Materiality)
		{
			return true;
		}

		public virtual bool UseInherentRisk(MvAuditStepModelsUnit.TInherentRisk InherentRisk)
		{
			return true;
		}

		/// <summary>
		/// The default value and the visibility of this setting are both true unless a country
		/// overrides them.
		/// </summary>
		public virtual bool SetOnlyRisksOnPostWithHighMaterialityDefaultValue()
		{
			return true;
		}

		public virtual bool SetOnlyRisksOnPostWithHighMaterialityIsVisible()
		{
			return true;
		}

		/// <summary>
		/// Setting visibility of items to an amount of the documentation
		/// </summary>
		[TMethod(4u)]
		protected internal static MvNavigationTreeUnit.TAmountOfDocumentation AmountOfDocStrToType(fm Self, string aAmouDocStr)
		{
			// Exact, case-sensitive match on the "am..." names that ConvertAmountOfDocStr
			// produces; any other text throws.
			if (aAmouDocStr == "amMinimal")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amMinimal;
			else if (aAmouDocStr == "amLimited")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amLimited;
			else if (aAmouDocStr == "amFull")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull;
			else if (aAmouDocStr == "amFull_Min")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Min;
			else if (aAmouDocStr == "amFull_Lim")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Lim;
			else if (aAmouDocStr == "amFull_Full")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Full;
			else if (aAmouDocStr == "amFull_Add")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Add;
			else if (aAmouDocStr == "amFull_Acc")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Acc;
			else
				throw new Exception("In the metod TBaseCountrySpecific.AmountOfDocStrToType the string: " + aAmouDocStr + " string can not be converted to a TAmountOfDocumentation");
		}

		/// <summary>
		/// Maps the lowercase keys (minimal, limited, full, fullmin, fulllim, fullfull, fulladd,
		/// fullacc) to the "am..." names, for example "fulladd" to "amFull_Add". Matching is
		/// case-sensitive and unknown keys throw.
		/// </summary>
		[TMethod(4u)]
		protected internal static string ConvertAmountOfDocStr(fm Self, string aAmouDocStr)
		{
			if (aAmouDocStr == "minimal")
				return "amMinimal";
			else if (aAmouDocStr == "limited")
				return "amLimited";
			else if (aAmouDocStr == "full")
				return "amFull";
			else if (aAmouDocStr == "fullmin")
				return "amFull_Min";
			else if (aAmouDocStr == "fulllim")
				return "amFull_Lim";
			else if (aAmouDocStr == "fullfull")
				return "amFull_Full";
			else if (aAmouDocStr == "fulladd")
				return "amFull_Add";
			else if (aAmouDocStr == "fullacc")
				return "amFull_Acc";
			else
				throw new Exception("In the metod TBaseCountrySpecific.ConvertAmountOdDocStr(aAmouDocStr the string: " + aAmouDocStr + " can not be converted from acAmountOfDocumentation_XXX");
		}

		/// <summary>
		/// Does both earlier steps in one: a lowercase key such as "fulllim" becomes amFull_Lim
		/// directly. It returns a single TAmountOfDocumentation value, not a set, and throws on
		/// unknown keys.
		/// </summary>
		[TMethod(4u)]
		protected internal static MvNavigationTreeUnit.TAmountOfDocumentation ConvertAmountOfDocToAmountOfDocumentationSet(fm Self, string aAmouDocStr)
		{
			if (aAmouDocStr == "minimal")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amMinimal;
			else if (aAmouDocStr == "limited")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amLimited;
			else if (aAmouDocStr == "full")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull;
			else if (aAmouDocStr == "fullmin")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Min;
			else if (aAmouDocStr == "fulllim")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Lim;
			else if (aAmouDocStr == "fullfull")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Full;
			else if (aAmouDocStr == "fulladd")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Add;
			else if (aAmouDocStr == "fullacc")
				return MvNavigationTreeUnit.TAmountOfDocumentation.amFull_Acc;
			else
				throw new Exception("In the metod TBaseCountrySpecific.ConvertAmountOfDocToAmountOfDocumentationSet the string: " + aAmouDocStr + " string can not be converted to a TAmountOfDocumentation");
		}


		/// <summary>
		/// Setting visibility of TItemMd objects to an amount of the documentation
		/// </summary>
		[TMethod(4u)]
		public static MvNavigationTreeUnit.TItemMd SetSmallDocumentation(fm Self, MvNavigationTreeUnit.TItemMd aItem, [DefaultParameterValue(true)] bool smallDoc)
		{
			// Sets the flag on the item and returns the same item, so the call can wrap an item
			// expression; a null item is not checked here.
			aItem.SmallDocumentation = smallDoc;
			return aItem;
		}

		/// <summary>
		/// Adds to the item's flags only those of the eight named flags present in DocAmountSetList
		/// and keeps flags already set. A null item gives a null result and nothing changes.
		/// </summary>
		[TMethod(4u)]
		public static MvNavigationTreeUnit.TItemMd SetAmountOfDocumentation(fm Self, MvNavigationTreeUnit.TItemMd aItem, MvNavigationTreeUnit.TAmountOfDocumentationSet DocAmountSetList)
		{
			MvNavigationTreeUnit.TItemMd Result = null;

			if (aItem != null)
			{
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal) != 0)
					aItem.AmountOfDocumentation |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal;
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) != 0)
					aItem.AmountOfDocumentation |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited;
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) != 0)
					aItem.AmountOfDocumentation |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull;
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) != 0)
					aItem.AmountOfDocumentation |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min;
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) != 0)
					aItem.AmountOfDocumentation |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim;
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) != 0)
					aItem.AmountOfDocumentation |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full;
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) != 0)
					aItem.AmountOfDocumentation |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add;
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc) != 0)
					aItem.AmountOfDocumentation |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc;

				Result = aItem;
			}

			return Result;
		}

		[TMethod(4u)]
		public static MvNavigationTreeUnit.TItemMd RemoveAmountOfDocumentation(fm Self, MvNavigationTreeUnit.TItemMd aItem, MvNavigationTreeUnit.TAmountOfDocumentationSet DocAmountSetList)
		{
			// Mirror of SetAmountOfDocumentation: each named flag in DocAmountSetList is cleared
			// on the item, and the byte casts handle the set as a single byte. Flags not listed
			// are left as they were, and a null item returns null.
			MvNavigationTreeUnit.TItemMd Result = null;

			if (aItem != null)
			{
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal) != 0)
					aItem.AmountOfDocumentation = (MvNavigationTreeUnit.TAmountOfDocumentationSet)(byte)((byte)aItem.AmountOfDocumentation & ~(byte)MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal);
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) != 0)
					aItem.AmountOfDocumentation = (MvNavigationTreeUnit.TAmountOfDocumentationSet)(byte)((byte)aItem.AmountOfDocumentation & ~(byte)MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited);
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) != 0)
					aItem.AmountOfDocumentation = (MvNavigationTreeUnit.TAmountOfDocumentationSet)(byte)((byte)aItem.AmountOfDocumentation & ~(byte)MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) != 0)
					aItem.AmountOfDocumentation = (MvNavigationTreeUnit.TAmountOfDocumentationSet)(byte)((byte)aItem.AmountOfDocumentation & ~(byte)MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min);
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) != 0)
					aItem.AmountOfDocumentation = (MvNavigationTreeUnit.TAmountOfDocumentationSet)(byte)((byte)aItem.AmountOfDocumentation & ~(byte)MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim);
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) != 0)
					aItem.AmountOfDocumentation = (MvNavigationTreeUnit.TAmountOfDocumentationSet)(byte)((byte)aItem.AmountOfDocumentation & ~(byte)MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full);
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) != 0)
					aItem.AmountOfDocumentation = (MvNavigationTreeUnit.TAmountOfDocumentationSet)(byte)((byte)aItem.AmountOfDocumentation & ~(byte)MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add);
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc) != 0)
					aItem.AmountOfDocumentation = (MvNavigationTreeUnit.TAmountOfDocumentationSet)(byte)((byte)aItem.AmountOfDocumentation & ~(byte)MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);

				Result = aItem;
			}

			return Result;
		}

		[TMethod(4u)]
		public static MvNavigationTreeUnit.TAmountOfDocumentationSet ConvertAmountOfDoc(fm Self, string AmountDocCommaStr)
		{
			// Starts from 0, the empty set, so an empty string gives no flags.
			MvNavigationTreeUnit.TAmountOfDocumentationSet Result;
			int Cnt;

			Result = 0;

			using (TStringList sl = new TStringList())
			{
				// CommaText splits the input into entries; only exact "am..." names set a flag and
				// any other entry is skipped without error.
				sl.CommaText = AmountDocCommaStr;

				for (Cnt = 0; Cnt <= (sl.Count - 1); Cnt++)
				{
					string StrDoc = sl.get_Strings(Cnt);
					if (StrDoc == "amMinimal")
						Result |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal;

					if (StrDoc == "amLimited")
						Result |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited;

					if (StrDoc == "amFull")
						Result |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull;

					if (StrDoc == "amFull_Min")
						Result |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min;

					if (StrDoc == "amFull_Lim")
						Result |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim;

					if (StrDoc == "amFull_Full")
						Result |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full;

					if (StrDoc == "amFull_Add")
						Result |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add;

					if (StrDoc == "amFull_Acc")
						Result |= MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc;
				}
			}

			return Result;
		}

		/// <summary>
		/// Writes the flags in a fixed order as comma text; a set holding amFull and amMinimal
		/// gives "amMinimal,amFull", which the string overload reads back to the same flags.
		/// </summary>
		[TMethod(4u)]
		public static string ConvertAmountOfDoc(fm Self, MvNavigationTreeUnit.TAmountOfDocumentationSet DocAmountSetList)
		{
			using (TStringList idl = new TStringList())
			{
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal) != 0)
					idl.Add("amMinimal");
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) != 0)
					idl.Add("amLimited");
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) != 0)
					idl.Add("amFull");
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) != 0)
					idl.Add("amFull_Min");
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) != 0)
					idl.Add("amFull_Lim");
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) != 0)
					idl.Add("amFull_Full");
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) != 0)
					idl.Add("amFull_Add");
				if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc) != 0)
					idl.Add("amFull_Acc");

				return idl.CommaText;
			}
		}

		/// <summary>
		/// Joins the list entries with ", ": a list holding "a" and "b" gives "a, b", and an empty
		/// list gives an empty string.
		/// </summary>
		[TMethod(4u)]
		public static string GetAmountDocString(fm Self, TStringList AmountDocStr)
		{
			string TmpStr = "";
			int DocCnt;

			for (DocCnt = 0; DocCnt <= (AmountDocStr.Count - 1); DocCnt++)
			{
				if (DocCnt == 0)
					TmpStr = AmountDocStr.get_Strings(DocCnt);
				else
					TmpStr += ", " + AmountDocStr.get_Strings(DocCnt);
			}

			return TmpStr;
		}

		/// <summary>
		/// Returns a new list that the caller owns and must free; the content comes from CommaText
		/// parsing.
		/// </summary>
		[TMethod(4u)]
		public static TStringList ConvertAmonuntOfDocToStrList(fm Self, string CommaString)
		{
			TStringList Result = new TStringList();
			Result.CommaText = CommaString;

			return Result;
		}

		/// <summary>
		/// These report defaults return empty strings, meaning no report is known, for any input.
		/// </summary>
		public virtual string GetCurrentAuditReportGuid()
		{
			return "";
		}

		public virtual string GetAuditReportSettingsItemMdGuid()
		{
			return "";
		}

		public virtual string GetAuditReportCationFromGuid(string Guid)
		{
			return "";
		}

		/// <summary>
		/// Reads the amount-of-doc string from the first year's documentation guide in the active
		/// storage unit and converts it from a lowercase key. A stored value that is not one of the
		/// known keys throws.
		/// </summary>
		[TMethod(4u)]
		public static MvNavigationTreeUnit.TAmountOfDocumentation AmountOfDocumentationSelected(fm Self)
		{
			MvModelUnit.TStrMd AmountOfDoc;

			AmountOfDoc = (MvModelUnit.TStrMd)MvUtilsUnit.TMvUtil.GetModel(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc");
			return ConvertAmountOfDocToAmountOfDocumentationSet(Self, AmountOfDoc.Value);
		}

		[TMethod(4u)]
		public static bool VisibleAmountOfDocumentation(fm Self, MvNavigationTreeUnit.TItemMd aItem)
		{
			bool Result = false;

			if (aItem != null)
			{
				MvModelUnit.TStrMd AmountOfDoc;

				AuditStorageUnit.TAuditStorageUnit AuditStorage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
				AmountOfDoc = (MvModelUnit.TStrMd)MvUtilsUnit.TMvUtil.GetModel(AuditStorage, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc");

				MvNavigationTreeUnit.TAmountOfDocumentation CoutryAmoDoc = ConvertAmountOfDocToAmountOfDocumentationSet(Self, AmountOfDoc.Value);
				// Uses the enum's ordinal as a bit number in the item's flag byte; ordinal 2, for
				// example, tests mask 4. The check for an ordinal below 8 keeps the shift inside
				// the byte.
				Result = ((byte)CoutryAmoDoc < 8) && (((byte)aItem.AmountOfDocumentation & (1 << (byte)CoutryAmoDoc)) != 0);
			}

			return Result;
		}

		[TMethod(4u)]
		public static MvNavigationTreeUnit.TItemMd SetAptaDocumentationDependent(fm Self, MvNavigationTreeUnit.TItemMd aItem, [DefaultParameterValue(true)] bool aptaDocDependent)
		{
			// Sets the flag and returns the same item, like SetSmallDocumentation, without a null
			// check.
			aItem.AptaDocumentationDependent = aptaDocDependent;
			return aItem;
		}

		/// <summary>
		/// All SetNotVisible... defaults return false and change nothing; countries override them.
		/// </summary>
		public virtual bool SetNotVisibleForAuditorFull(string
			GUID, [DefaultParameterValue("")] string Documentation)
		{
			return false;
		}

		public virtual bool SetNotVisibleAccountantLess(string
			GUID, [DefaultParameterValue("")] string Documentation)
		{
			return false;
		}

		public virtual bool SetNotVisibleForAuditorLimited(string GUID, [DefaultParameterValue("")] string Documentation)
		{
			return false;
		}

		public virtual bool SetNotVisibleForAuditorMinimal(string GUID, [DefaultParameterValue("")] string Documentation)
		{
			return false;
		}

		// Amount of documentation
		public virtual int AmountOfDocumentationCount()
		{
			// Zero entries by default, so the base never calls AmountOfDocumentationId, which
			// would throw.
			return 0;
		}

		public virtual string AmountOfDocumentationId(int I, bool LanguageIndependentText)
		{
			// Must be overridden whenever AmountOfDocumentationCount returns more than zero.
			throw new Exception("InternalError: AmountOfDocumentationId");
		}

		/// <summary>
		/// Linear search for the case-insensitive match among the language-independent ids; the
		/// first match wins. It returns -1 when nothing matches, and it always returns -1 when the
		/// count is 0.
		/// </summary>
		public virtual int AmountOfDocumentationIdToIndex(string LanguageIndependentText)
		{
			int Result = 0;

			int I;
			int stop = AmountOfDocumentationCount() - 1;

			for (I = Result; I <= stop; I++)
			{
				if (SysUtils.SameText(AmountOfDocumentationId(I, true), LanguageIndependentText))
					return I;
			}

			return -1;
		}

		// Documentation Guide
		public virtual int AuditorDocumentationOptionCount()
		{
			// Zero options by default, and the options are not shown unless a country overrides
			// ShowAuditorDocumentationOptions.
			return 0;
		}

		public virtual MvDocumentationGuideUnit.TDocumentationOption AuditorDocumentationOption(int I)
		{
			return (MvDocumentationGuideUnit.TDocumentationOption)I;
		}

		public virtual bool ShowAuditorDocumentationOptions()
		{
			return false;
		}

		public virtual MvDocumentationGuideUnit.TDocumentationOptionSet DefaultDocumentationOption()
		{
			// Returns 0, the empty set, so no documentation option is preselected.
			return 0;
		}
	}
}
