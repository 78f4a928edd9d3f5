/*
 * Defines the form model behind an audit report document and the static helpers that find a stored
 * copy of it. PageFactory fills a fresh model in a fixed order. It first adds the top-panel
 * sub-models, then string, boolean and float sub-models keyed by address strings, and finally a
 * signer grid that starts with one empty row. StatementType reads back the "statement-type" string
 * model that PageFactory added. The static lookups build a lowercase address from year, group
 * string and form id. GetCurrentAuditReportGuid picks a template GUID from the stored model when
 * one is found, otherwise from the default statement type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AuditFormMdUnit;
using AuditReportGeneratorUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using CompDataUnit;
using CustMsgUnit;
using CYVEVIADateUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvNavigationTreeUnit;
using MvUtilsUnit;
using MvViewUnit;

namespace AuditReportNorDocumentUnit
{
	[Borland.Delphi.TUnitName("AuditReportNorDocumentUnit")]
	public partial class TMvAuditReportNorModel : AuditFormMdUnit.TAuditFormMd
	{
		
		/// <summary>
		/// Addresses of the signer grid and its three columns. They are public so other code can
		/// reach the same grid cells that PageFactory creates.
		/// </summary>
		public const string cSignerList = "signer-list";
		
		public const string cSignerFirstName = "first-name";
		
		public const string cSignerLastName = "last-name";
		
		public const string cSignerAuditorTitle = "auditor-title";
		
		internal string GetStatementType()
		{
			// If the lookup returns null, the cast also yields null and reading Value throws. A
			// model of another type at this address makes the cast throw instead.
			TMd Md = GetModelWithAddress("statement-type");
			return ((TStrMd) Md).Value;
		}
		
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string FormCaption)
		{
			// A hard cast, so a storage unit that is not a TAuditStorageUnit throws here before
			// any sub-model is added.
			AuditStorageUnit.TAuditStorageUnit AppStorageUnit = (TAuditStorageUnit) MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
			string aHelpText = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);
			// The top-panel sub-models are established before the form's own models. The caption
			// comes from ItemMd.Caption; the FormCaption parameter is not used in this method.
			TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, ItemMd.Caption, aHelpText);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			// Initial value traced: GetDefaultStatementType returns stAksjeselskab, and
			// StatementTypeToStr maps that to "Aksjeselskap", so the model starts with that text.
			AddModel(new TStrMd("statement-type", StatementTypeToStr(TMvAuditReportNorModel.sc.bza, GetDefaultStatementType(TMvAuditReportNorModel.sc.bza, AppStorageUnit))), true);
			AddModel(new TBoolMd("author-singular", true, true), true);
			AddModel(new TBoolMd("profit-loos", true, true), true);
			AddModel(new TFloatMd("amount", ""), true);
			AddModel(new TStrMd("amount-str", ""), true);
			AddModel(new TBoolMd("ceo", false, true), true);
			AddModel(new TBoolMd("change-equity", false, true), true);
			AddModel(new TBoolMd("cash-flow-statement", false, true), true);
			AddModel(new TBoolMd("csr", false, true), true);
			AddModel(new TBoolMd("allocation-of-earnings", false, true), true);
			AddModel(new TBoolMd("general-information", false, true), true);
			AddModel(new TBoolMd("bare-aarsberetning", false, true), true);
			AddModel(new TStrMd("info", ""), true);
			AddModel(new TBoolMd("small-companys", false, true), true);
			AddModel(new TStrMd("sign-place", ""), true);
			// The sign date is fixed once, when the page is built, and does not follow later days.
			AddModel(new TStrMd("sign-date", TMvAuditReportNorModel.GetSignDateText()), true);
			AddModel(new TStrMd("begin-date", ""), true);
			AddModel(new TStrMd("end-date", ""), true);
			// The grid is added to the form before AddRow, so it starts with exactly one row of
			// three empty string cells.
			MvModelUnit.TGridMd SignerList = new TGridMd(cSignerList);
			SignerList.AddModel(new TColMd(cSignerFirstName, new TStrMd("", "")), true);
			SignerList.AddModel(new TColMd(cSignerLastName, new TStrMd("", "")), true);
			SignerList.AddModel(new TColMd(cSignerAuditorTitle, new TStrMd("", "")), true);
			AddModel(SignerList, true);
			SignerList.AddRow();
		}
		
		[System.ComponentModel.Browsable(false)]
		public string StatementType
		{
			get {return GetStatementType(); }
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static TRbStatementType GetDefaultStatementType(TMvAuditReportNorModel.sc Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			// Both arguments are ignored; the result is always stAksjeselskab.
			return TRbStatementType.stAksjeselskab;
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static string GetCurrentAuditReportGuid(TMvAuditReportNorModel.sc Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			TMvAuditReportNorModel ARItem;
			string Result = "";
			// The year string comes from MakeYearsStr(1), and the form id is this class's
			// hard-coded one. A null result selects the branch that uses the default statement
			// type.
			ARItem = GetAuditReportModel(Self, AppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), TMvAuditReportNorModel.sc.bza.HardCodedFormId());
			if (ARItem != null)
				Result = AuditReportNorFrameUnit.TAuditReportNorFrame.TemplateGuidFromStatementType(AuditReportNorFrameUnit.TAuditReportNorFrame.sd.bzb, AppStorageUnit, ARItem);
			else
				Result = AuditReportNorFrameUnit.TAuditReportNorFrame.TemplateGuidFromStatementType(AuditReportNorFrameUnit.TAuditReportNorFrame.sd.bzb, GetDefaultStatementType(Self, AppStorageUnit));
			return Result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static TMvAuditReportNorModel GetAuditReportModel(TMvAuditReportNorModel.sc Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string FormId)
		{
			// The address is the lowercased text of aYear + GroupString() + "/" + FormId, so
			// callers get the same lookup whatever casing they pass. A null model passes through
			// the cast as null.
			return (TMvAuditReportNorModel) MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear + TMvAuditReportNorModel.sc.bza.GroupString() + "/" + FormId));
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static TMvAuditReportNorModel GetAuditReportModel(TMvAuditReportNorModel.sc Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
		{
			// Takes the storage unit, year and form id from the navigation item and delegates to
			// the other overload.
			return GetAuditReportModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static string StatementTypeToStr(TMvAuditReportNorModel.sc Self, TRbStatementType StatementType)
		{
			// Only stAksjeselskab has text; every other value maps to an empty string.
			if (StatementType == TRbStatementType.stAksjeselskab)
				return "Aksjeselskap";
			else
				return "";
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static bool IsAuditReport(TMvAuditReportNorModel.sc Self, string aGUID)
		{
			bool Result = false;
			// An exact, case-sensitive comparison with one literal that includes the braces, so
			// the same GUID in lower case returns false.
			if (aGUID == "{94AFEFBC-D2CF-462D-A951-ABF92493BD66}")
				Result = true;
			return Result;
		}
		
		public TMvAuditReportNorModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
		{
		}
		
		[Borland.Delphi.TIdentifier("CreateXml")]
		public TMvAuditReportNorModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a)
		{
		}
		
		private static string GetSignDateText()
		{
			string Result;
			// The date object is freed in the finally block, even if reading the message or
			// formatting throws.
			CYVEVIADateUnit.TCyveviaDate Today = new CYVEVIADateUnit.TCyveviaDate();
			try
			{
				Today.CurrentDate();
				// Produces message 450, a space, then for example "5. " followed by the month
				// name, a space and the four-digit year.
				Result = AuditBasicUnit.TAuditBasic.GetMsgText(450) + " " + SysUtils.IntToStr(Today.Day) + ". " + Today.MonthName() + " " + SysUtils.IntToStr(Today.Year);
			}
			finally
			{
				Today.Free();
			}
			
			return Result;
		}
		
		static TMvAuditReportNorModel()
		{
			// Forces the unit's class constructor to run before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportNorDocumentUnit.Units.AuditReportNorDocumentUnit).TypeHandle);
		}
	}
}
