/*
 * Builds a planning form model holding a conclusion memo and a summary memo, and feeds both memos
 * into two report outputs. PageFactory sets up the top-panel header and registers ten named
 * sub-models. GenerateReport and AddOwnReportData both read their two note texts from
 * "AptaTest.txt" and look up those sub-models by name. The name strings used when reading must
 * therefore match the ones PageFactory registers. GetAptaTestModel finds an existing instance by a
 * lower-cased year/form key.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using MvAptaTestUnit.Units;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace MvAptaTestUnit
{
/*  MvAptaTestUnit.TMvAptaTestModel  */
public partial class TMvAptaTestModel : AuditFormMdUnit.TAuditFormMd
{
	/// <summary>
	/// Runs the unit-level class constructor first, so unit initialisation is done before any
	/// member of this class is used.
	/// </summary>
	static TMvAptaTestModel()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAptaTestUnit.Units.MvAptaTestUnit).TypeHandle);
	}

	public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In]string FormCaption)
	{
		AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd));
		// The header gets the item's caption with its shortcut marker removed, plus a guide text
		// looked up by the item's GuideTextNumber.
		TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, AuditBasicUnit.TAuditBasic.RinseTextFromShortCut(ItemMd.Caption, false), CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber));
		// Approval and both sign-offs start blank, with a zero date, so a new form shows nothing
		// signed.
		TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0);
		TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0, false);
		TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0, false);
		// Conclusion and summary each get a memo, three boolean flags (default false) for the PM,
		// letter and modified outputs, and a last-year text. The reporting methods read these
		// models by the same names.
		AddModel(new MvModelUnit.TStrMd("conclusion-memo"), true);
		AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
		AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
		AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);
		AddModel(new MvModelUnit.TStrMd("conclusion-last-year"), true);
		AddModel(new MvModelUnit.TStrMd("summary-memo"), true);
		AddModel(new MvModelUnit.TBoolMd("add-to-pm-summary", false, true), true);
		AddModel(new MvModelUnit.TBoolMd("add-to-letter-summary", false, true), true);
		AddModel(new MvModelUnit.TBoolMd("add-to-modified-summary", false, true), true);
		AddModel(new MvModelUnit.TStrMd("summary-last-year"), true);
	}

	/// <summary>
	/// Finds a stored model by the key year + group string + "/" + form id, lower-cased as a whole.
	/// For example, a form id of "AptaTest" contributes "/aptatest". A cast failure or a missing
	/// model is whatever GetModel and the cast produce.
	/// </summary>
	public static TMvAptaTestModel GetAptaTestModel(TMvAptaTestModel.rm Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In]string aYear, [In]string aFormId)
	{
		return (TMvAptaTestModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(String.Concat(aYear, TMvAptaTestModel.rm.byk.GroupString(), "/", aFormId))));
	}
	
	/// <summary>
	/// Takes storage, year and form id from the navigation item and uses the same lookup.
	/// </summary>
	public static TMvAptaTestModel GetAptaTestModel(TMvAptaTestModel.rm Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
	{
		return TMvAptaTestModel.GetAptaTestModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
	}

	/// <summary>
	/// Always false, whatever the storage holds.
	/// </summary>
	public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
	{
		return false;
	}

	public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
	{
		AuditReportGeneratorUnit.TReportGeneratorData Result = new AuditReportGeneratorUnit.TReportGeneratorData();
		string Note;
		Borland.Vcl.TStringList ReportText = new Borland.Vcl.TStringList();
		try {
			if ((AuditPrint.Units.AuditPrint.FillStringListFromFile(ReportText, "AptaTest.txt")) && ((ReportText.Count >= 2)))
			{
				Note = ReportText[0];
				// The && short-circuits. The letter target is tried only if the PM attempt returns
				// false, and the modified target only if both return false. So the first
				// AddComment that returns true ends the chain.
				if ((!Result.AddComment(Note, this, "conclusion-memo", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)) && (!Result.AddComment(Note, this, "conclusion-memo", "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0)))
				Result.AddComment(Note, this, "conclusion-memo", "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				Note = ReportText[1];
				if ((!Result.AddComment(Note, this, "summary-memo", "add-to-pm-summary", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)) && (!Result.AddComment(Note, this, "summary-memo", "add-to-letter-summary", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0)))
				Result.AddComment(Note, this, "summary-memo", "add-to-modified-summary", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
			}
		}
		finally {
			// FreeAndNil takes an object by ref, so the list goes through a temporary and is cast
			// back, leaving ReportText null after the free.
			object temp = ReportText;
			SysUtils.FreeAndNil(ref temp);
			ReportText = temp as Borland.Vcl.TStringList;
		}
		return Result;
	}

	/// <summary>
	/// Uses the same two-line file as GenerateReport. The three flag names are passed together to
	/// AddNoteCb3 rather than tried in turn.
	/// </summary>
	public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
	{
		string Note;
		Borland.Vcl.TStringList ReportText = new Borland.Vcl.TStringList();
		try {
			if ((AuditPrint.Units.AuditPrint.FillStringListFromFile(ReportText, "AptaTest.txt")) && ((ReportText.Count >= 2)))
			{
				Note = ReportText[0];
				// The conclusion memo is passed ncNotes and the summary memo ncConclusion, each
				// with the caller's option set.
				ReportPage.AddNoteCb3(Note, this, "conclusion-memo", new string[]{"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				Note = ReportText[1];
				ReportPage.AddNoteCb3(Note, this, "summary-memo", new string[]{"add-to-pm-summary", "add-to-letter-summary", "add-to-modified-summary"}, ReTypes.TReportIncludeNCOption.ncConclusion, ReportOptions.Options);
			}
		}
		finally {
			object temp = ReportText;
			SysUtils.FreeAndNil(ref temp);
			ReportText = temp as Borland.Vcl.TStringList;
		}
	}

	public TMvAptaTestModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base (ItemMd)
	{
	}

	/// <summary>
	/// Restores the model from a saved XML element. All loading is done by the base constructor.
	/// </summary>
	[TIdentifier("CreateXml")]
	public TMvAptaTestModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, Optional, DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base (ModelElement, FileVersion, a)
	{
	}
}

} // End of namespace MvAptaTestUnit
