/*
 * Holds the data model behind a Swedish audit report form, built on TAuditFormMd. PageFactory
 * fills a new form with named child models: top-panel approval and sign entries, a company type
 * kept as text, many yes/no options with fixed defaults, free-text fields, a signer grid and
 * sign-date values. The company type starts from the client's company data in app storage.
 * GetDefaultCompanyType maps that Swedish text to TRbCompanyType, and CompanyTypeToStr turns it
 * back into display text. Static helpers find a saved model by year, group and form id, pick a
 * template GUID from it or from the default company type, and tell whether a GUID belongs to an
 * audit report.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;

namespace AuditReportSveDocumentUnit
{
	#region ** interface **
	[TUnitName("AuditReportSveDocumentUnit")]
	public partial class TMvAuditReportSveModel : AuditFormMdUnit.TAuditFormMd
	{
		/// <summary>
		/// PageFactory uses these strings as the names of the child models, and GetCompanyType
		/// shows they are also the lookup keys, so a value is only found under the exact string it
		/// was added with.
		/// </summary>
		public const string cCompanyType = "company-type";
		public const string cAuthorSingular = "author-singular";
		public const string cTheBoard = "the-board";
		public const string cMadeProfit = "made-profit";
		public const string cCEO = "CEO";
		public const string cArticlesOfAssociationContainDividends = "articles-of-association-contain-dividends";
		public const string cProposesDividend = "proposes-dividend";
		public const string cOneMember = "one-member";
		public const string cFirmIsElectedAuditor = "firm-is-elected-auditor";
		public const string cParentCompany = "parent-company";
		public const string cList_ABL_21_10 = "list-ABL-21-10";
		public const string cOtherCommittee = "other-committee";
		public const string cCommittee = "committee";
		public const string cRegulations = "regulations";
		public const string cRegulationText = "regulation-text";
		public const string cSignPlace = "sign-place";
		public const string cSignDate = "sign-date";
		public const string cCashFlowStatementInAnnualReport = "cash-flow-statement-in-annual-report";
		public const string cAnnualReportInPrintedVersion = "annual-report-in-printed-version";
		public const string cPrintPages = "print-pages";
		public const string cCheckedByOtherAuditorLastYear = "checked-by-other-auditor-last-year";
		public const string cDateOfAuditorsReportLastYear = "date-of-auditors-report-last-year";
		public const string cAnnualReportWasNotRevisedLastYear = "annual-report-was-not-revised-last";
		public const string cSignerList = "signer-list";
		/// <summary>
		/// These three name the columns of the signer grid rather than top-level models.
		/// </summary>
		public const string cSignerFirstName = "first-name";
		public const string cSignerLastName = "last-name";
		public const string cSignerAuditorTitle = "auditor-title";
		public const string cFinancialYearEndingPrior_2016_12_31 = "financial-year-end-before_2016_12_31";
		public const string cLaw = "law";
		public const string cUseOtherInfo = "use-other-info";
		public const string cOtherInfo = "other-info";
		public const string cWebReference = "web-reference";
		public const string cSignDateInput = "sign-date-input";
		public const string cSignDateFormat = "sign-date-format";
		public const string cSignDateInputStr = "sign-date-input-str";

		/// <summary>
		/// The cast expects the entry under cCompanyType to be a TStrMd, as PageFactory adds it; an
		/// entry of another type makes the cast throw.
		/// </summary>
		internal string GetCompanyType()
{
			return ((MvModelUnit.TStrMd)(GetModelWithAddress(cCompanyType))).Value;
		}

		/// <summary>
		/// Each child model is registered through AddModel with true as the second argument. The
		/// storage unit is taken from ItemMd, so the company type and the financial-year flag
		/// reflect the client data behind that navigation item.
		/// </summary>
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string FormCaption)
{
			MvModelUnit.TGridMd aGrid;
			AuditStorageUnit.TAuditStorageUnit AppStorageUnit;
			string LocalExtra;

			// The storage unit is cast to the audit storage type and then feeds the company-type
			// default and the financial-year check below.
			AppStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd));
			// The item's guide text number selects a customer override message, which the top
			// panel's basic entries receive as extra text.
			LocalExtra = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.MetaClass.Instance, ItemMd.GuideTextNumber);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.MetaClass.Instance, this, ItemMd.Caption, LocalExtra);
			// The approval entry and the client and auditor sign-and-date entries start with empty
			// texts, zero and false.
			TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.MetaClass.Instance, this, "", "", 0);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.MetaClass.Instance, this, "", "", 0, false);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.MetaClass.Instance, this, "", "", 0, false);
			// The stored value is display text, not the raw storage text. For example, storage
			// text "Stiftelse" maps to ctST_ar and is stored as "Stiftelse - Upprättar
			// årsredovisning".
			AddModel(new MvModelUnit.TStrMd(cCompanyType, CompanyTypeToStr(Meta.Instance, GetDefaultCompanyType(Meta.Instance, AppStorageUnit))), true);
			// The end of the financial year is compared to "2016-12-31" ordinally, as text. A date
			// in the same year-month-day form such as "2016-06-30" sorts before it and gives true,
			// while "2016-12-31" itself gives false.
			AddModel(new MvModelUnit.TBoolMd(cFinancialYearEndingPrior_2016_12_31, string.CompareOrdinal(CompDataUnit.TCompData.GetEndFinancialYear(AppStorageUnit, 1), "2016-12-31") < 0, true), true);
			AddModel(new MvModelUnit.TBoolMd(cAuthorSingular, true, true), true);
			AddModel(new MvModelUnit.TBoolMd(cTheBoard, true, true), true);
			AddModel(new MvModelUnit.TBoolMd(cMadeProfit, true, true), true);
			AddModel(new MvModelUnit.TBoolMd(cCEO, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(cArticlesOfAssociationContainDividends, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(cOneMember, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(cFirmIsElectedAuditor, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(cParentCompany, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(cList_ABL_21_10, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(cOtherCommittee, false, true), true);
			AddModel(new MvModelUnit.TStrMd(cCommittee, ""), true);
			AddModel(new MvModelUnit.TBoolMd(cRegulations, false, true), true);
			AddModel(new MvModelUnit.TStrMd(cRegulationText, "I enlighet med föreskrifter i stiftelseförordnandet har jag/vi ..."), true);
			AddModel(new MvModelUnit.TStrMd(cSignPlace, ""), true);
			AddModel(new MvModelUnit.TStrMd(cSignDate, TodayDate()), true);
			// The signer grid's three string columns use unnamed TStrMd templates with empty
			// values.
			aGrid = new MvModelUnit.TGridMd(cSignerList);
			aGrid.AddModel(new MvModelUnit.TColMd(cSignerFirstName, new MvModelUnit.TStrMd("", "")), true);
			aGrid.AddModel(new MvModelUnit.TColMd(cSignerLastName, new MvModelUnit.TStrMd("", "")), true);
			aGrid.AddModel(new MvModelUnit.TColMd(cSignerAuditorTitle, new MvModelUnit.TStrMd("", "")), true);
			AddModel(aGrid, true);
			// The signer list gets one empty row, added after its three columns are defined and
			// the grid is registered.
			aGrid.AddRow();
			AddModel(new MvModelUnit.TBoolMd(cProposesDividend, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(cCashFlowStatementInAnnualReport, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(cAnnualReportInPrintedVersion, false, true), true);
			AddModel(new MvModelUnit.TStrMd(cPrintPages, ""), true);
			AddModel(new MvModelUnit.TBoolMd(cCheckedByOtherAuditorLastYear, false, true), true);
			AddModel(new MvModelUnit.TStrMd(cDateOfAuditorsReportLastYear, ""), true);
			AddModel(new MvModelUnit.TBoolMd(cAnnualReportWasNotRevisedLastYear, false, true), true);
			AddModel(new MvModelUnit.TStrMd(cLaw, "K2"), true);
			AddModel(new MvModelUnit.TBoolMd(cUseOtherInfo, false, true), true);
			AddModel(new MvModelUnit.TStrMd(cOtherInfo, ""), true);
			AddModel(new MvModelUnit.TBoolMd(cWebReference, false, true), true);
			// The format model holds a sample pattern text. The input string starts from today's
			// date as produced by TodayDateXXXX_YY_ZZ.
			AddModel(new MvModelUnit.TStrMd(cSignDateFormat, "den 1 januari 20xx"), true);
			AddModel(new MvModelUnit.TStrMd(cSignDateInputStr, CompDataUnit.TCompData.TodayDateXXXX_YY_ZZ(CompDataUnit.TCompData.MetaClass.Instance)), true);
		}

		/// <summary>
		/// Browsable(false) hides the property from property grids and designers. Each read goes
		/// through GetCompanyType, so it always shows the current model value.
		/// </summary>
		[Browsable(false)]
		public string CompanyType
{
			get {
				return GetCompanyType();
			}
		}

		/// <summary>
		/// Matching is exact and ordinal, so case or spacing differences fall through to the else
		/// branch. Text that matches none of the listed names, including empty or null text, gives
		/// ctAB. "Registrerat trossamfund" maps to ctRT_fors and "Stiftelse" to ctST_ar, so the
		/// other trossamfund and stiftelse variants never come from storage text.
		/// </summary>
		[TMethod(4u)]
		public static TRbCompanyType GetDefaultCompanyType(TMvAuditReportSveModel.MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
{
			TRbCompanyType Result;
			string CompanyType;

			Result = TRbCompanyType.ctAB;
			CompanyType = CompDataUnit.TCompData.GetCompanyType(AppStorageUnit);
			if (string.CompareOrdinal(CompanyType, "Aktiebolag") == 0)
 {
				Result = TRbCompanyType.ctAB;
			}
			else if (string.CompareOrdinal(CompanyType, "Ekonomisk förening") == 0)
 {
				Result = TRbCompanyType.ctEK;
			}
			else if (string.CompareOrdinal(CompanyType, "Handelsbolag") == 0)
 {
				Result = TRbCompanyType.ctHB;
			}
			else if (string.CompareOrdinal(CompanyType, "Kommanditbolag") == 0)
 {
				Result = TRbCompanyType.ctKB;
			}
			else if (string.CompareOrdinal(CompanyType, "Registrerat trossamfund") == 0)
 {
				Result = TRbCompanyType.ctRT_fors;
			}
			else if (string.CompareOrdinal(CompanyType, "Stiftelse") == 0)
 {
				Result = TRbCompanyType.ctST_ar;
			}
			else if (string.CompareOrdinal(CompanyType, "Bostadsrättsförening") == 0)
 {
				Result = TRbCompanyType.ctBost;
			}
			else if (string.CompareOrdinal(CompanyType, "Ideell förening -  Upprättar årsredovisning") == 0)
 {
				Result = TRbCompanyType.ctIdee;
			}
			else
 {
				Result = TRbCompanyType.ctAB;
			}
			return Result;
		}

		/// <summary>
		/// The saved model is looked up for the year text MakeYearsStr(1) under this class's
		/// hard-coded form id. If it exists, the template GUID is chosen from that model. Otherwise
		/// it is chosen from the default company type read from storage.
		/// </summary>
		[TMethod(4u)]
		public static string GetCurrentAuditReportGuid(TMvAuditReportSveModel.MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
{
			string Result;
			TMvAuditReportSveModel AuditReportModel;

			Result = "";
			AuditReportModel = GetAuditReportModel(Self, AppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), Meta.Instance.HardCodedFormId());
			if (AuditReportModel != null)
 {
				Result = AuditReportSveFrameUnit.TAuditReportSveFrame.TemplateGuidFromCompanyType(null, AppStorageUnit, AuditReportModel);
			}
			else
 {
				Result = AuditReportSveFrameUnit.TAuditReportSveFrame.TemplateGuidFromCompanyType(null, GetDefaultCompanyType(Self, AppStorageUnit));
			}
			return Result;
		}

		/// <summary>
		/// The storage key is the lowercase join of year, group string, "/" and form id. For
		/// example, year "A", group "B" and form id "Form" give "ab/form". A found model of another
		/// type makes the explicit cast throw, while a missing one stays null.
		/// </summary>
		[TMethod(4u)]
		public static TMvAuditReportSveModel GetAuditReportModel(TMvAuditReportSveModel.MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string FormId)
{
			return (TMvAuditReportSveModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + Meta.Instance.GroupString() + "/" + FormId)));
		}

		/// <summary>
		/// Storage, year text and form id are all taken from the navigation item and passed to the
		/// overload above.
		/// </summary>
		[TMethod(4u)]
		public static TMvAuditReportSveModel GetAuditReportModel(TMvAuditReportSveModel.MetaClass Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
{
			return GetAuditReportModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
		}

		/// <summary>
		/// ctNotSet and any value without a case give an empty string. The stiftelse and
		/// trossamfund variants each get their own suffix after " - ".
		/// </summary>
		[TMethod(4u)]
		public static string CompanyTypeToStr(TMvAuditReportSveModel.MetaClass Self, TRbCompanyType CompanyType)
{
			string Result;

			switch (CompanyType)
 {
				case TRbCompanyType.ctNotSet:
				{
					Result = "";
					break;
				}

				case TRbCompanyType.ctAB:
				{
					Result = "Aktiebolag";
					break;
				}

				case TRbCompanyType.ctEK:
				{
					Result = "Ekonomisk förening";
					break;
				}

				case TRbCompanyType.ctHB:
				{
					Result = "Handelsbolag";
					break;
				}

				case TRbCompanyType.ctKB:
				{
					Result = "Kommanditbolag";
					break;
				}

				case TRbCompanyType.ctST_ar:
				{
					Result = "Stiftelse - Upprättar årsredovisning";
					break;
				}

				case TRbCompanyType.ctST_bokslut:
				{
					Result = "Stiftelse - Upprättar årsbokslut";
					break;
				}

				case TRbCompanyType.ctST_samm:
				{
					Result = "Stiftelse - Avslutas med sammanställning";
					break;
				}

				case TRbCompanyType.ctRT_fors:
				{
					Result = "Registrerat trossamfund - Församling";
					break;
				}

				case TRbCompanyType.ctRT_sam:
				{
					Result = "Registrerat trossamfund - Pastorat";
					break;
				}

				case TRbCompanyType.ctRT_stift:
				{
					Result = "Registrerat trossamfund - Stift";
					break;
				}

				case TRbCompanyType.ctBost:
				{
					Result = "Bostadsrättsförening";
					break;
				}

				case TRbCompanyType.ctIdee:
				{
					Result = "Ideell förening - Upprättar årsredovisning";
					break;
				}

				default:
				{
					Result = "";
					break;
				}

			}
			return Result;
		}

		/// <summary>
		/// Returns true only when aGUID exactly equals one of the fixed GUID strings, including
		/// braces and letter case, since the comparison is ordinal.
		/// </summary>
		[TMethod(4u)]
		public static bool IsAuditReport(TMvAuditReportSveModel.MetaClass Self, string aGUID)
{
			bool Result;

			Result = false;
			if ((string.CompareOrdinal(aGUID, "{D82E8D5B-762A-485E-8CA5-D9269DF49EE7}") == 0) || (string.CompareOrdinal(aGUID, "{4AA90B07-FC97-4A49-AA0C-B8758AEDB365}") == 0) || (string.CompareOrdinal(aGUID, "{6F5EC9B4-7293-4833-9A43-CECEEDEDE5D1}") == 0) || (string.CompareOrdinal(aGUID, "{6F5EC9B4-7293-4833-9A43-CECEEDEDE5D1}") == 0) || (string.CompareOrdinal(aGUID, "{04377CB4-83EF-46EF-8689-E098BAF34BD8}") == 0) || (string.CompareOrdinal(aGUID, "{F5E3C7B8-8D57-4BFB-8283-2EF842A6E9AD}") == 0) || (string.CompareOrdinal(aGUID, "{2F888CB3-0170-4EDB-9E9E-807B6F0F8278}") == 0) || (string.CompareOrdinal(aGUID, "{6BCC4ECC-0081-4D8D-A789-14C0B36E1EAC}") == 0) || (string.CompareOrdinal(aGUID, "{D5B6F139-CD16-40DE-B81D-5BD493DB125E}") == 0) || (string.CompareOrdinal(aGUID, "{5FA272AA-761E-40C8-A013-ABA54C3319A3}") == 0) || (string.CompareOrdinal(aGUID, "{03C5EB14-5732-46B5-B860-3C422E4EEB34}") == 0) || (string.CompareOrdinal(aGUID, "{DA75265F-A780-4DF1-BE11-1CF15835B5A4}") == 0))
 {
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Runs the class constructor of the AuditReportSveDocumentUnit unit type before this class
		/// is first used, so its static setup is done beforehand.
		/// </summary>
		static TMvAuditReportSveModel()
{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditReportSveDocumentUnit.Units.AuditReportSveDocumentUnit).TypeHandle);
		}

		/// <summary>
		/// Creates a form model for a navigation item. Its child models come from PageFactory, not
		/// from this constructor.
		/// </summary>
		public TMvAuditReportSveModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
: base(ItemMd)
{
		}

		/// <summary>
		/// Creates the model from an XML element and the file's version text. ModelKind defaults to
		/// None.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TMvAuditReportSveModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa ModelKind = MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None)
: base(ModelElement, FileVersion, ModelKind)
{
		}

		/// <summary>
		/// Builds text of the form "&lt;message 450&gt; &lt;day&gt; &lt;month name&gt;
		/// &lt;year&gt;". The month name comes from TCyveviaDate, and the day has no leading zero.
		/// </summary>
		private static string TodayDate()
{
			string Result = null;
			CYVEVIADateUnit.TCyveviaDate DateObj;

			DateObj = new CYVEVIADateUnit.TCyveviaDate();
			try
 {
				// CurrentDate must run before Day, MonthName and Year are read.
				DateObj.CurrentDate();
				Result = AuditBasicUnit.TAuditBasic.GetMsgText(450) + " " + Borland.Vcl.Units.SysUtils.IntToStr(DateObj.Day) + " " + DateObj.MonthName() + " " + Borland.Vcl.Units.SysUtils.IntToStr(DateObj.Year);
			}
			finally
 {
				// Free runs in finally, so the date object is released even when building the
				// message text throws.
				DateObj.Free();
			}
			return Result;
		}
	}


	#endregion

	#region ** implementation **
	#endregion
}
