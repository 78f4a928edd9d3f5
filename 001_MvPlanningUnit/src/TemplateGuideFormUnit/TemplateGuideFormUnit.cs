/*
 * Runs the template guide for an audit storage unit and then applies what the user chose there.
 * ExecTemplateGuide fills a TTemplateGuideRec with the file's current state and passes it by
 * reference to TTemplateGuideForm.ShowDlg, which writes the user's choices back into the same
 * record. If the dialog is accepted, the record drives these steps in order: an optional
 * chart-of-accounts conversion, the account row template and its metadata, the audit step
 * template, selection queries, and the document templates. If the dialog is cancelled, only
 * missing defaults are filled in. Both paths end by rebuilding the menu, sending an analytics
 * event, converting risks on a first versioned template load, and queuing a command that opens the
 * documentation guide form.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Classes; 
using Borland.Delphi; 
using Borland.Delphi.SysUtils; 
using Borland.Vcl; 
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design; 
using SortedObjectListUnit;
using BaseAppStorageUnit;
using AuditStorageUnit;
using ReSimpleTypesUnit;
using BasicFunctionsUnit;
using AuditAppUnit;
using CYVEVIAMessagesUnit; 
using TorvaVio;
using TemplateGuideTypeUnit;
using AuditWpTemplateFunctionsUnit;
using MvAuditStepModelsUnit;
using MvNavigationTreeUnit;
using ReTypes;
using RePaths;
using AuditWpRoutinesUnit;
using OptionsUnit;
using CyveviaSystemTypes;
using AuditBasicUnit;
using DocumentGeneratorModelUnit;
using ColorStyleUnit;
using Borland.Vcl.Units;
using MvRoutineDescriptionUnit;
using MvCompanyDescriptionUnit;
using SiChartOfAccount;
using MvPlanningUnit;
using RiskFrameUnit;
using AuditWpTemplateArchiveUnit;
using ScreenCursorStackUnit;
using ViewUtils;
using NavigationViewInterface;
using CompDataUnit;
using AuditConversionUnit;
using ReConvertAccountsUnit;
using AuditWpTemplateAttributeUnit;
using WpSelectionListUnit;
using DocumentGeneratorModelManagerUnit;
using AuditReportSveDocumentUnit;
using WordProcessorModelUnit;
using AuditStrings;
using MvDocumentationGuideUnit;
using AccountRowModelManagerUnit;
using MvModelUnit;
using CountrySpecificBaseUnit;
using MainFormInterface;
using MenuBarGeneratorInterfaceUnit;
using CountryAppSpecificBaseUnit;
using ModifyedAuditReportHandlerUnit;


#pragma warning disable 1591

namespace TemplateGuideFormUnit {
namespace Units {
public sealed class TemplateGuideFormUnit : System.Object {
	internal static bool StopRec;
	/// <summary>
	/// The flags are distinct powers of two, so they can be OR-ed into one UInt16 mask and tested
	/// with AND. For example, tcPage | tcLaw = 3, and 3 &amp; tcLaw = 2, which is non-zero. tcAll
	/// has all sixteen bits set, so it contains every flag below.
	/// </summary>
	public const UInt16 tcAll = unchecked(65535);
	public const Byte tcPage = unchecked(1);
	public const Byte tcLaw = unchecked(2);
	public const Byte tcAccountPlan = unchecked(4);
	public const Byte tcKeepAvsn = unchecked(8);
	public const Byte tcLstAvsn = unchecked(16);
	public const Byte tcAtg = unchecked(32);
	public const Byte tcAtgMall = unchecked(64);
	public const Byte tcWpMall = unchecked(128);
	public const UInt16 tcAllDocs = unchecked(256);
	public const UInt16 tcNoDocs = unchecked(512);
	public const UInt16 tcOneDoc = unchecked(1024);
	/// <summary>
	/// Forces the static constructors of the units this code depends on to run before
	/// InitializeUnit. Their static state is then ready before any method here runs. The runtime
	/// executes a type's static constructor at most once, so calling it again for a type that is
	/// already initialised does nothing.
	/// </summary>
	static TemplateGuideFormUnit() {
		TemplateGuideFormUnit.StopRec = false;
		RuntimeHelpers.RunClassConstructor(typeof(TemplateGuideFormUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(TemplateComboBoxUnit.Units.TemplateComboBoxUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(OptionsUnit.Units.OptionsUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateFunctionsUnit.Units.AuditWpTemplateFunctionsUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(TemplateFileListFrameUnit.Units.TemplateFileListFrameUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(TemplateGuideTypeUnit.Units.TemplateGuideTypeUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ReConvertAccountsUnit.Units.ReConvertAccountsUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(BasicFunctionsUnit.Units.BasicFunctionsUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccount.Units.SiChartOfAccount).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ModifyedAuditReportHandlerUnit.Units.ModifyedAuditReportHandlerUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ViewUtils.Units.ViewUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(NavigationViewInterface.Units.NavigationViewInterface).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditReportSveDocumentUnit.Units.AuditReportSveDocumentUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditConversionUnit.Units.AuditConversionUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateAttributeUnit.Units.AuditWpTemplateAttributeUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(WpSelectionListUnit.Units.WpSelectionListUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MainFormInterface.Units.MainFormInterface).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(MenuBarGeneratorInterfaceUnit.Units.MenuBarGeneratorInterfaceUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerUnit.Units.DocumentGeneratorModelManagerUnit).TypeHandle);
		InitializeUnit();
	}
	/// <summary>
	/// True only when at least one financial year is registered and year 1 has a start date greater
	/// than the zero TDateTime. The count check comes first, so year 1 is never read when the count
	/// is 0; in that case the result stays false.
	/// </summary>
	static internal Boolean HasFinancialYearStart(TBaseAppStorageUnit AppStorageUnit) {Boolean result = default;
		result = false;
		if (TCompData.GetFinancialYearCount(AppStorageUnit) > 0) {
			result = TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, unchecked(1)) > unchecked((TDateTime)0);
		}
		return result;
	}
	/// <summary>
	/// Returns true only when the dialog is accepted, any required chart conversion succeeds, and
	/// the apply steps finish. A cancelled dialog or a failed conversion returns false. The steps
	/// after the try/finally run in every case that does not throw. Version is compared only
	/// against two literal values, and the default empty string matches neither.
	/// </summary>
	static public Boolean ExecTemplateGuide(TBaseAppStorageUnit AppStorageUnit, Boolean aLockToNewestChartOfAccount, TCalledFromType CalledFrom, String Version = "") {Boolean result = default;
		// The global new-period flag is set before the dialog opens and is not reset anywhere in
		// this method.
		if (CalledFrom == TCalledFromType.cftNewFinancialYear) {
			{global::AuditBasicUnit.Units.AuditBasicUnit.NewPeriode = true;}
		}
		// AppStorageUnit must actually be a TAuditStorageUnit. Otherwise the cast throws before
		// the try block, so neither the finally block nor the closing steps run.
		TAuditStorageUnit sa = (TAuditStorageUnit)AppStorageUnit;
		TTemplateGuideRec ATGRec = new TTemplateGuideRec();
		TAuditStepTempVersion OldAuditStepVersion;
		try {
			ATGRec.AppStorageUnit = AppStorageUnit;
			ATGRec.OldAuditFileType = Version == "2006.1" || Version == "2006.2";
			ATGRec.CalledFromNew = CalledFrom == TCalledFromType.cftNew;
			ATGRec.CalledFromNewYear = CalledFrom == TCalledFromType.cftNewFinancialYear;
			ATGRec.LockToNewestChartOfAccount = aLockToNewestChartOfAccount;
			ATGRec.NewChartOfAccounts = "";
			ATGRec.NewChartOfAccountsFilter = "";
			ATGRec.NewAccountsManagerTemplateName = "";
			ATGRec.NewAccountsManagerFilePath = "";
			ATGRec.NewAccountsManagerDescription = "";
			ATGRec.KeepIntervals = false;
			// Existing audit steps are kept by default only when a template already exists and the
			// call is not for a new file. A new file always starts with the steps unmarked.
			if (TAuditStepHandler.FindAuditStepTemplate(sa) != null && CalledFrom != TCalledFromType.cftNew) {
				ATGRec.AuditStepOptions = TAuditStepOptions.asoKeepAuditSteps;}
			else {
				ATGRec.AuditStepOptions = TAuditStepOptions.asoUnmarkAllSteps;}
			// The initial checkbox state needs both the app option and existing queries.
			// Visibility depends only on the option. The block after the dialog compares the
			// user's final choice with whether queries exist.
			ATGRec.UseSelectionQueries = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseAptaDocumentation(sa) && TAuditStepHandler.SelectionQueriesExists(TAuditStepHandler.hk.boq, sa);
			ATGRec.UseSelectionQueriesVisible = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseAptaDocumentation(sa);
			TTemplateType OldWpTemplateArchiveType = default;
			String OldWpTemplateArchivePath = default, OldWpMallName = default;
			// Only the old version is kept in the record. The archive type, path and name go into
			// locals that nothing else here reads.
			ATGRec.OldWpTemplateExist = TWpRoutines.WpTemplateExist(ATGRec.AppStorageUnit, out ATGRec.OldWpVersion, out OldWpTemplateArchiveType, out OldWpTemplateArchivePath, out OldWpMallName);
			ATGRec.NewWpMallName = "";
			ATGRec.NewWpFilePath = "";
			// The dialog may assign a selection list here. The finally block frees it on every
			// path that gets past this line.
			ATGRec.DocSelect = null;
			// Captured before any template is loaded, so the comparison after the dialog can tell
			// that this run moved the file from no template to a versioned one.
			OldAuditStepVersion = TAuditStepHandler.GetAuditStepVersion(sa);
			// Closing every view first keeps open views from showing data that the following steps
			// replace.
			if (TTemplateGuideForm.ShowDlg(TTemplateGuideForm.pp.bwn, ref ATGRec)) {
					ViewUtils.TViewUtils.CloseAllViews();
					Boolean ChartOfAccPlanDone = true;
					// Conversion is needed when all of these hold: the stored chart metadata
					// equals one fixed identifier, the newly chosen chart equals another, and a
					// financial year start exists. In addition, the call must either be for a new
					// financial year or not be for a new file. Otherwise ChartOfAccPlanDone stays
					// true and no conversion runs.
					if (ATGRec.CalledFromNewYear && HasFinancialYearStart(sa) && sa.GetMetadataValue(TReMetaData.mdChartOfAccounts) == "{8B553F4E-3A1E-4A35-A598-23FE092199C4}" && ATGRec.NewChartOfAccounts == "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}" || (ATGRec.CalledFromNew == false && ATGRec.NewChartOfAccounts == "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}" && HasFinancialYearStart(sa) && sa.GetMetadataValue(TReMetaData.mdChartOfAccounts) == "{8B553F4E-3A1E-4A35-A598-23FE092199C4}")) {
						// A false result skips every apply step below, so the method returns false
						// even though the dialog was accepted.
						ChartOfAccPlanDone = TReConvertAccounts.Convert();
					}
					if (ChartOfAccPlanDone) {
						// The hourglass is pushed onto a cursor stack. The finally block pops it,
						// so the stack stays balanced even if a step throws.
						ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(TCursor.crHourGlass);
						try {
							// The account row template is replaced only when the dialog chose a
							// file. The metadata is written after the update so that it describes
							// the template just loaded. The import date is then set through
							// SetClosingAccRowMFileImport_DateOfFileImport.
							if (!String.IsNullOrEmpty(ATGRec.NewAccountsManagerFilePath)) {
								sa.UpdateRowManagerTemplate(ATGRec.NewAccountsManagerFilePath, ATGRec.KeepIntervals);
								sa.SetMetadataValue(TReMetaData.mdChartOfAccounts, ATGRec.NewChartOfAccounts);
								sa.SetMetadataValue(TReMetaData.mdChartOfAccounts_Company, TCompData.GetCompanyType(sa));
								sa.SetMetadataValue(TReMetaData.mdChartOfAccounts_Filter, ATGRec.NewChartOfAccountsFilter);
								sa.SetMetadataValue(TReMetaData.mdAccountsManagerDescription, ATGRec.NewAccountsManagerDescription);
								sa.SetMetadataValue(TReMetaData.mdAccountsManagerTemplateName, ATGRec.NewAccountsManagerTemplateName);
								TCompData.SetClosingAccRowMFileImport_DateOfFileImport(sa, true);
							}
							// asoKeepAuditSteps has no case here, so existing steps and their
							// notes are left untouched. Each case that changes templates closes
							// views and shows the start page before loading.
							switch (ATGRec.AuditStepOptions) {
								// When no template exists yet, a default one is loaded first, so
								// that MarkAllStepsInAllPosts has steps to mark.
								case TAuditStepOptions.asoMarkAllSteps: 
									ViewUtils.TViewUtils.CloseAllViews();
									global::NavigationViewInterface.TNavigationViewServices.NavigationView.ActivateStartPage();
									if (TAuditStepHandler.FindAuditStepTemplate(sa) == null) {
										TTemplateGuideForm.LoadATGFromFile(TTemplateGuideForm.pp.bwn, sa, TemplatesUnit.TTemplate.tpAuditStepTemplate, "");}
									TAuditStepHandler.MarkAllStepsInAllPosts(sa, true);
									break;
								case TAuditStepOptions.asoOpenStdAuditStepTemplate: 
									ViewUtils.TViewUtils.CloseAllViews();
									global::NavigationViewInterface.TNavigationViewServices.NavigationView.ActivateStartPage();
									// The user is asked to confirm, with No as the default answer,
									// only when an existing template would be replaced in a file
									// that is not new. Declining leaves the current template in
									// place.
									if (TAuditStepHandler.FindAuditStepTemplate(sa) == null || ATGRec.CalledFromNew || ( TMEPMessages.AskMsg(1207, "Du har valt att skapa om åtgärdsbanksmallen. Detta leder till att noteringar, status osv nollställs. Vill du fortsätta?", TAskMsgBtn.ASK_MSG_BTN_YN_NO) == TAskMsgResult.ASK_MSG_BTN_YN_YES )) {
										TTemplateGuideForm.LoadATGFromFile(TTemplateGuideForm.pp.bwn, sa, TemplatesUnit.TTemplate.tpAuditStepTemplate, "");
									}
									break;
								case TAuditStepOptions.asoOpenOwnCompanyTemplate: 
									// With an empty path this option does nothing at all, not even
									// closing views.
									if (!String.IsNullOrEmpty(ATGRec.NewAuditStepTemplateFilePath)) {
										ViewUtils.TViewUtils.CloseAllViews();
										global::NavigationViewInterface.TNavigationViewServices.NavigationView.ActivateStartPage();
										if (TAuditStepHandler.FindAuditStepTemplate(sa) == null || ATGRec.CalledFromNew || ( TMEPMessages.AskMsg(1207, "Du har valt att skapa om åtgärdsbanksmallen. Detta leder till att noteringar, status osv nollställs. Vill du fortsätta?", TAskMsgBtn.ASK_MSG_BTN_YN_NO) == TAskMsgResult.ASK_MSG_BTN_YN_YES )) {
											TTemplateGuideForm.LoadATGFromFile(TTemplateGuideForm.pp.bwn, sa, TemplatesUnit.TTemplate.tpAuditStepTemplate, ATGRec.NewAuditStepTemplateFilePath);
										}
									}
									break;
								case TAuditStepOptions.asoUnmarkAllSteps: 
									ViewUtils.TViewUtils.CloseAllViews();
									global::NavigationViewInterface.TNavigationViewServices.NavigationView.ActivateStartPage();
									if (TAuditStepHandler.FindAuditStepTemplate(sa) == null) {
										TTemplateGuideForm.LoadATGFromFile(TTemplateGuideForm.pp.bwn, sa, TemplatesUnit.TTemplate.tpAuditStepTemplate, "");}
									TAuditStepHandler.UnMarkAllStepsInAllPosts(sa, true);
									break;
							}
							// Four cases: queries exist and the user turned them off and confirms,
							// so they are removed. Queries exist and stay on, so nothing happens.
							// No queries exist and the user turned them on, so template
							// connections are inserted for all posts. No queries exist and the
							// option is off, so nothing happens.
							if (ATGRec.UseSelectionQueriesVisible) {
								if (TAuditStepHandler.SelectionQueriesExists(TAuditStepHandler.hk.boq, sa)) {
									if (ATGRec.UseSelectionQueries == false && TMEPMessages.AskMsg(1484, "Alla urvalsfrågor kommer att tas bort från åtgärderna!"+"Du kommer att förlora eventuella justeringar som du gjort i urvalsfrågorna samt kopplingen till dina skapade urvalsrapporter. (Eventuella skapade urvalsrapporter ligger dock kvar på fliken Rapportering under rubriken TA-rapporter.)"+"\r\n"+"Vill du fortsätta?", TAskMsgBtn.ASK_MSG_BTN_YN_NO) == TAskMsgResult.ASK_MSG_BTN_YN_YES) {
										TAuditStepHandler.RemoveAllSelectionQueries(TAuditStepHandler.hk.boq, sa);
									}
								}
								else if (ATGRec.UseSelectionQueries) {
									TAuditStepHandler.InsertTemplateConnectionsForAllPosts(sa, false);
								}
							}
							// Document templates load only when a path, a selection and no request
							// to leave the current templates are all present. With AllFiles set,
							// every existing template is deleted first, so the archive replaces
							// them instead of merging with them.
							if (!String.IsNullOrEmpty(ATGRec.NewWpFilePath) && ATGRec.DocSelect != null && !ATGRec.LeaveWpTemplate) {
								ViewUtils.TViewUtils.CloseAllViews();
								global::NavigationViewInterface.TNavigationViewServices.NavigationView.ActivateStartPage();
								if (ATGRec.DocSelect.AllFiles) {
									TWpRoutines.DeleteAllDgdTemplates(sa);}
								AuditWpTemplateFunctionsUnit.TWpTemplateFunctions.Instance.LoadTemplatesFromArchive(sa, ATGRec.NewWpFilePath, ATGRec.DocSelect);
							}
							// This is the only place result becomes true. It is reached only when
							// the accepted dialog's apply steps finish without throwing.
							result = true;
						}
						finally {ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();}
					}
			}
			else {
				// Cancel path: the dialog's choices are ignored, and only missing pieces are
				// filled with defaults. Those pieces are the audit step template, the account row
				// template with default metadata for the local language, and the document
				// templates.
				if (TAuditStepHandler.FindAuditStepTemplate(sa) == null) 
				{
					TTemplateGuideForm.LoadATGFromFile(TTemplateGuideForm.pp.bwn, sa, TemplatesUnit.TTemplate.tpAuditStepTemplate, "");
				}
				if (sa.AccountRowModelManager.IsTemplateLoaded() == false) {
					// The default account row file is looked up in the program folder. Each
					// metadata value is reset to its default for sa.LocalLanguage, so the stored
					// chart description matches the template just loaded.
					sa.UpdateRowManagerTemplate(TMEPGlobal.GetInstance().ProgramPath+"AB_20xx.arm", ATGRec.KeepIntervals);
					sa.SetMetadataValue(TReMetaData.mdChartOfAccounts, sa.GetMetadataDefaultValue(sa.LocalLanguage, TReMetaData.mdChartOfAccounts));
					sa.SetMetadataValue(TReMetaData.mdChartOfAccounts_Company, sa.GetMetadataDefaultValue(sa.LocalLanguage, TReMetaData.mdChartOfAccounts_Company));
					sa.SetMetadataValue(TReMetaData.mdChartOfAccounts_Filter, sa.GetMetadataDefaultValue(sa.LocalLanguage, TReMetaData.mdChartOfAccounts_Filter));
					sa.SetMetadataValue(TReMetaData.mdAccountsManagerDescription, sa.GetMetadataDefaultValue(sa.LocalLanguage, TReMetaData.mdAccountsManagerDescription));
					sa.SetMetadataValue(TReMetaData.mdAccountsManagerTemplateName, sa.GetMetadataDefaultValue(sa.LocalLanguage, TReMetaData.mdAccountsManagerTemplateName));
					TCompData.SetClosingAccRowMFileImport_DateOfFileImport(sa, true);
				}
				// Runs only when no document model is loaded yet. The temporary selection asks for
				// every file in the archive and is freed right after.
				if (sa.DgdModelManager.ModelsCount < 1) {
					TWpSelectionList DocSelect = new TWpSelectionList();
					DocSelect.AllFiles = true;
					String WpTemplateArchiveFilename = default;
					TTemplateType WpTemplateArchiveType = default;
					// The load is skipped when the country-specific code reports no default
					// archive.
					if (sa.CountrySpecific.GetDefaultWpTemplateArchive(out WpTemplateArchiveFilename, out WpTemplateArchiveType)) {AuditWpTemplateFunctionsUnit.TWpTemplateFunctions.Instance.LoadTemplatesFromArchive(sa, WpTemplateArchiveFilename, DocSelect);}
					DocSelect.Free();
				}
			}
			// Runs after both the accepted and the cancelled path, so the menu reflects any
			// templates loaded above.
			AuditAppUnit.Units.AuditAppUnit.NewMainForm.MenuBarGenerator.GenerateMenuFromRootItem();
		}
		finally {ATGRec.DocSelect?.Free();} // Free on nil does nothing (Delphi)
		// This follows the finally block, so it runs only when nothing above threw.
		TBasicFunction.ConvertPostConnectionList();
		AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("TemplateGuide_NewATG", TAuditStepHandler.FindAuditStepTemplateFileVersion(sa), "", "");
		// Risks are converted only on the move from no audit step template to version 101. Both
		// form groups, company description and routine description, are converted in turn.
		if (OldAuditStepVersion == TAuditStepTempVersion.astvNo && TAuditStepHandler.GetAuditStepVersion(sa) == TAuditStepTempVersion.astvVer101) {
			TRisk_Frame.ConvertRisks(AppStorageUnit, TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit));
			TRisk_Frame.ConvertRisks(AppStorageUnit, TMvRoutineDescriptionModel.GetGroupSortedFormList(TMvRoutineDescriptionModel.jf.bqh, AppStorageUnit));
		}
		// The lookup uses the active storage unit's tree, not the sa passed in. If no
		// documentation guide form exists there, no command is queued.
		TItemMd aItemMd = TMvFormItemMd.FindMvForm_FromModelClass(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.GetTreeModel(true), TMd.ClassName(global::MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa));
		if (aItemMd != null) {
			AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("ExecuteItemMdCommand", aItemMd.GetAddress().GetAsString());
		}
		return result;
	}
	/// <summary>
	/// Called once, at the end of the static constructor after every dependency has been
	/// initialised. It performs no work of its own.
	/// </summary>
	public static void InitializeUnit() {
	}
}
}
}
