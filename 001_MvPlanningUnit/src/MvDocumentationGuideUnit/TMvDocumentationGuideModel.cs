/*
 * Model behind the documentation guide form. PageFactory builds its child models: a two-column
 * question/answer checklist filled from an XML file next to the executable, an "amount-of-doc"
 * string, a "documentation-options" string and a note. Options are stored as comma-separated
 * language-independent names and converted to and from a byte-wide bit set by the static helpers.
 * The static queries find the first year's model by address and answer whether documentation is
 * large or minimal, or whether an option is on. When the model or its option string is absent, the
 * option query falls back to the country-specific default.
 */
using System;
using System.Runtime.InteropServices;
using AuditAppRes.Properties;
using AuditFormMdUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CountrySpecificBaseUnit;
using CustMsgUnit;
using MvCheckListUnit;
using MvDocumentationGuideUnit;
using MvDocumentationGuideUnit.Units;
using MvModelUnit;
using MvModelUnit.Units;
using MvNavigationTreeUnit;
using MvUtilsUnit;
using MvWorkPaperUnit;
using MvWorkPaperUnit.Units;
using TopPanelFrameUnit;

namespace MvDocumentationGuideUnit
{
	[TUnitName("MvDocumentationGuideUnit")]
	public partial class TMvDocumentationGuideModel : TAuditFormMd
	{
		internal TDocumentationOptionSet GetDocumentationOptions()
		{
			// Assumes the "documentation-options" child created in PageFactory exists; the stored
			// text is parsed as language-independent names.
			return StrToDocumentationOptions(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaClass, ((TStrMd)(FindModel("documentation-options", false))).Value);
		}

		internal void SetDocumentationOptions([In]TDocumentationOptionSet Value)
		{
			bool RequiresSelectionQueriesRecalculation;
			TStrMd OptionsModel = (TStrMd)(FindModel("documentation-options", false));
			// Computed before the new value is written, so it compares old and new state. Example:
			// stored "" with Value containing doUseAptaDocumentation gives true; already on, or
			// turning it off, gives false.
			RequiresSelectionQueriesRecalculation = !IsUseAptaDocumentationOnInModel() && ((Value & TDocumentationOptionSet.doUseAptaDocumentation) != 0);
			OptionsModel.Value = DocumentationOptionsToStr(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaClass, Value);
			if (RequiresSelectionQueriesRecalculation)
			{
				TMvWorkPaperModel.ChangeStateOnUseSelectionQueries(TMvUtil.GetAppStorageUnitFromModel(this), RequiresSelectionQueriesRecalculation);
			}
		}

		internal bool IsUseAptaDocumentationOnInModel()
		{
			bool result = false;
			// Scans the raw stored text for the language-independent name instead of calling
			// StrToDocumentationOptions, so unknown entries are skipped rather than raising an
			// exception.
			string hasOption = ((TStrMd)(FindModel("documentation-options", false))).Value;
			TStringList ModelDocOptions = new TStringList();
			try
			{
				// Only commas split items, so spaces inside a name are not treated as delimiters.
				ModelDocOptions.StrictDelimiter = true;
				ModelDocOptions.CommaText = hasOption;
				for (int Index = 0; Index < ModelDocOptions.Count; Index++)
				{
					if (Borland.Delphi.Units.System.StrCmp(ModelDocOptions.get_Strings(Index), DocumentationOptionToStr(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaClass, TDocumentationOption.doUseAptaDocumentation, true)) == 0)
					{
						result = true;
						break;
					}
				}
			}
			finally { ModelDocOptions.Free(); }
			return result;
		}

		[global::System.ComponentModel.Browsable(false)]
		public TDocumentationOptionSet DocumentationOptions { get { return GetDocumentationOptions(); } [param: In]set { SetDocumentationOptions(value); } }
		public TMvDocumentationGuideModel(TMvFormItemMd ItemMd) : base(ItemMd)
		{
		}

		[TIdentifier("CreateXml")]public TMvDocumentationGuideModel(IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.Normal)]TMd.__n61fe8b8c67aa6043a72eb7fa Mode) : base(ModelElement, FileVersion, Mode)
		{
		}

		public TMvDocumentationGuideModel GetDocumentationGuideModel()
		{
			return this;
		}

		public void LoadQuestionList([In]string FilePath)
		{
			// A missing file leaves the checklist untouched; an existing file replaces all rows.
			if (SysUtils.FileExists(FilePath))
			{
				TGridMd CheckList = (TGridMd)(GetModelWithAddress("checklist"));
				CheckList.DeleteAllRows();
				// Column 0 is the "question" column, because PageFactory adds it first.
				TColMd QuestionCol = CheckList.GetModel(0) as TColMd;
				IXMLDocument MyXmlDataFile = new TXMLDocument(null);
				MyXmlDataFile.SetOptions(0);
				MyXmlDataFile.SetActive(true);
				// Whitespace is preserved while parsing, and line breaks are filtered from each
				// question afterwards.
				MyXmlDataFile.SetParseOptions(MyXmlDataFile.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
				((IDOMParseOptions)MyXmlDataFile.GetDOMDocument()).preserveWhiteSpace = true;
				MyXmlDataFile.LoadFromFile(FilePath);
				if (MyXmlDataFile.GetDocumentElement() != null)
				{
					int Row = 0;
					// Only direct children of the root are read, and non-"question" elements are
					// skipped. Row counts added rows from 0 on the emptied grid, so the nth
					// question lands in row n.
					IXMLNode Node = MyXmlDataFile.GetDocumentElement().GetChildNodes().First();
					while (Node != null)
					{
						if (Borland.Delphi.Units.System.StrCmp(Node.GetLocalName(), "question") == 0)
						{
							string Question = TXml.FilterCrLf(Node.GetText());
							CheckList.AddRow();
							((TStrMd)QuestionCol[Row]).Value = Question;
							Row++;
						}
						Node = Node.NextSibling();
					}
				}
			}
		}

		public override void PageFactory(TMvFormItemMd ItemMd, [In]string FormCaption)
		{
			TTopPanel_Frame.EstablishBasicMd(TTopPanel_Frame.MetaClass.Instance, this, FormCaption, TCustomerOverrideMsg.GetMsg(TCustomerOverrideMsg.MetaClass.Instance, ItemMd.GuideTextNumber));
			// Approval and signature fields start blank with a zero date.
			TTopPanel_Frame.EstablishApprovedByMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0);
			TTopPanel_Frame.EstablishClientRespSignAndDateMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0, false);
			TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0, false);
			TGridMd CheckListModel = new TGridMd("checklist");
			// Column order matters: LoadQuestionList reads questions from index 0.
			CheckListModel.AddModel(new TColMd("question", new TStrMd("", "")), true);
			CheckListModel.AddModel(new TColMd("answer", new TStrMd("", "")), true);
			AddModel(CheckListModel, true);
			AuditStorageUnit.TAuditStorageUnit AuditStorageUnitHelper = (AuditStorageUnit.TAuditStorageUnit)(object)TMvUtil.GetAppStorageUnitFromModel(ItemMd);
			CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific = AuditStorageUnitHelper.CountrySpecific;
			// Runs after the grid has been added, because LoadQuestionList finds it by the
			// "checklist" address.
			LoadQuestionList(QuestionFilePath(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaClass));
			// The default "limited" makes LargeDocumentation false and MinimalDocumentation false.
			AddModel(new TStrMd("amount-of-doc", "limited"), true);
			// Initial options come from the country-specific default, stored in
			// language-independent form.
			AddModel(new TStrMd("documentation-options", DocumentationOptionsToStr(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaClass, CountrySpecific.DefaultDocumentationOption())), true);
			AddModel(new TStrMd("note", ""), true);
		}

		static TMvDocumentationGuideModel()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
		}

		[TMethod(4u)]public static TMvDocumentationGuideModel GetDocumentationGuideModel(MetaClass Self, TBaseAppStorageUnit AppStorageUnit, string aYear)
		{
			// The address is year + group string + "/" + form id, lower-cased as a whole; the
			// static queries pass "/root/years[1]/" as the year part.
			return (TMvDocumentationGuideModel)(TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear + Meta.Instance.GroupString() + "/" + Meta.Instance.HardCodedFormId())));
		}

		[TMethod(4u)]public static TMvDocumentationGuideModel GetDocumentationGuideModel(MetaClass Self, TMvFormItemMd ItemMd)
		{
			return GetDocumentationGuideModel(Self, TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr());
		}

		[TMethod(4u)]public static TDocumentationOption StrToDocumentationOption(MetaClass Self, [In]string S, [DefaultParameterValue(false)]bool LanguageIndependentText)
		{
			// Each known option's text is compared in the same language mode as requested. Any
			// other string raises an exception that includes the input.
			if (Borland.Delphi.Units.System.StrCmp(S, DocumentationOptionToStr(Self, TDocumentationOption.doRisksAreSetOnAccountClaims, LanguageIndependentText)) == 0)
			{
				return TDocumentationOption.doRisksAreSetOnAccountClaims;
			}
			else if (Borland.Delphi.Units.System.StrCmp(S, DocumentationOptionToStr(Self, TDocumentationOption.doUseAptaDocumentation, LanguageIndependentText)) == 0)
			{
				return TDocumentationOption.doUseAptaDocumentation;
			}
			else
			{
				throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetClassFromTypeHandle(typeof(global::System.Exception).TypeHandle), "Internal error: TMvDocumentationGuideModel.StrToMateriality called with \"%0:S\"", new object[]{S});
			}
		}

		[TMethod(4u)]public static TDocumentationOptionSet StrToDocumentationOptions(MetaClass Self, [In]string S)
		{
			TDocumentationOptionSet result = 0;
			TStringList StrList = new TStringList();
			StrList.StrictDelimiter = true;
			StrList.CommaText = S;
			for (int Index = 0; Index < StrList.Count; Index++)
			{
				// Stored text is always language-independent, hence true here.
				TDocumentationOption DocumentationOption = StrToDocumentationOption(Self, StrList.get_Strings(Index), true);
				// Each option sets the bit at its ordinal (ordinal 1 sets value 2); ordinals of 8
				// or more are dropped because the set is one byte wide.
				if ((byte)DocumentationOption < 8) result = (TDocumentationOptionSet)((byte)result | (1 << (byte)DocumentationOption));
			}
			StrList.Free();
			return result;
		}

		[TMethod(4u)]public static string DocumentationOptionToStr(MetaClass Self, TDocumentationOption DocumentationOption, [DefaultParameterValue(false)]bool LanguageIndependentText)
		{
			string result = "";
			// An option not handled by the switch yields an empty string.
			if (LanguageIndependentText) switch (DocumentationOption)
			{
				case TDocumentationOption.doRisksAreSetOnAccountClaims :
				{
					result = "RisksAreSetOnAccountClaims";
					break;
				}
				case TDocumentationOption.doUseAptaDocumentation :
				{
					result = "UseAptaDocumentation";
					break;
				}
			}
			else switch (DocumentationOption)
			{
				case TDocumentationOption.doRisksAreSetOnAccountClaims :
				{
					// Display text comes from the localized resources.
					result = Resources.MvDocumentationGuide_RisksAreSetOnAccountClaimsStr;
					break;
				}
				case TDocumentationOption.doUseAptaDocumentation :
				{
					result = Resources.MvDocumentationGuide_UseAptaDocumentationStr;
					break;
				}
			}
			return result;
		}

		[TMethod(4u)]public static string DocumentationOptionsToStr(MetaClass Self, TDocumentationOptionSet DocumentationOptionSet)
		{
			string result = "";
			// Bits 0 to 7 are visited in ascending order, with commas only between names. Example:
			// bits 0 and 1 give "name0,name1", and an empty set gives "". The output parses back
			// through StrToDocumentationOptions.
			for (int OptionIndex = 0; OptionIndex < 8; OptionIndex++) {
				TDocumentationOption DocumentationOption = (TDocumentationOption)OptionIndex;
				if (((byte)DocumentationOptionSet & (1 << OptionIndex)) != 0)
				{
					if (Borland.Delphi.Units.System.StrCmp(result, "") != 0) {
						result += ",";
					};
					result += DocumentationOptionToStr(Self, DocumentationOption, true);
				}
			}
			return result;
		}

		[TMethod(4u)]public static string QuestionFilePath(MetaClass Self)
		{
			// The question file is looked up in the executable's folder.
			return SysUtils.ExtractFilePath(Forms.Application.ExeName) + "DocGuideQuestions.xml";
		}

		[TMethod(4u)]public static bool LargeDocumentation(MetaClass Self, TBaseAppStorageUnit AppStorageUnit)
		{
			// Without a documentation model, documentation counts as large.
			bool result = true;
			TMvDocumentationGuideModel Documentation;
			Documentation = GetDocumentationGuideModel(Meta.Instance, AppStorageUnit, "/root/years[1]/");
			// Any value other than "limited", compared without regard to case, counts as large.
			if (Documentation != null)  result = !SysUtils.AnsiSameText(TMvUtil.GetStrModelValue(Documentation, "amount-of-doc"), "limited");
			return result;
		}

		[TMethod(4u)]public static bool MinimalDocumentation(MetaClass Self, TBaseAppStorageUnit AppStorageUnit)
		{
			TMvDocumentationGuideModel Documentation;
			Documentation = GetDocumentationGuideModel(Meta.Instance, AppStorageUnit, "/root/years[1]/");
			// Minimal only when a model exists and its value is none of the seven listed values.
			// For example, "" gives true and "FULL" gives false.
			if (Documentation != null)  return !(SysUtils.AnsiSameText(TMvUtil.GetStrModelValue(Documentation, "amount-of-doc"), "limited") || SysUtils.AnsiSameText(TMvUtil.GetStrModelValue(Documentation, "amount-of-doc"), "full") || SysUtils.AnsiSameText(TMvUtil.GetStrModelValue(Documentation, "amount-of-doc"), "fullmin") || SysUtils.AnsiSameText(TMvUtil.GetStrModelValue(Documentation, "amount-of-doc"), "fulllim") || SysUtils.AnsiSameText(TMvUtil.GetStrModelValue(Documentation, "amount-of-doc"), "fullfull") || SysUtils.AnsiSameText(TMvUtil.GetStrModelValue(Documentation, "amount-of-doc"), "fullacc") || SysUtils.AnsiSameText(TMvUtil.GetStrModelValue(Documentation, "amount-of-doc"), "fulladd")); else return false;
		}

		[TMethod(4u)]public static bool IsDocumentationOptionsOn(MetaClass Self, TBaseAppStorageUnit AppStorageUnit, TDocumentationOption Option)
		{
			TDocumentationOptionSet DocumentationOptionSet;
			TMvDocumentationGuideModel Documentation;
			Documentation = GetDocumentationGuideModel(Meta.Instance, AppStorageUnit, "/root/years[1]/");
			if (Documentation != null) {
				TMd MyMd = Documentation.FindModel("documentation-options", false);
				// Falls back to the country default when the option child is missing or is not a
				// string model.
				if (MyMd != null && ((MyMd is TStrMd))) {
					DocumentationOptionSet = StrToDocumentationOptions(Self, ((TStrMd)MyMd).Value);
				}
				else  DocumentationOptionSet = ((AuditStorageUnit.TAuditStorageUnit)(object)AppStorageUnit).CountrySpecific.DefaultDocumentationOption();
			}
			else  DocumentationOptionSet = ((AuditStorageUnit.TAuditStorageUnit)(object)AppStorageUnit).CountrySpecific.DefaultDocumentationOption();
			// Ordinals of 8 or more cannot be stored in the byte-wide set, so they report false.
			return ((byte)Option < 8 ? ((byte)DocumentationOptionSet & (1 << (byte)Option)) != 0 : false);
		}
	}
}
