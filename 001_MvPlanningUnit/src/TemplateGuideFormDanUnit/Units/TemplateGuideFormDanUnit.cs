/*
 * Runs a template-selection dialog for an audit storage unit, then applies the chosen template and
 * brings related application state up to date. ExecTemplateGuide first fills a TTemplateGuideRec
 * with starting values read from the storage, such as the audit step options, the selection-query
 * flags and any existing work-paper template. It then shows the dialog, which edits that record.
 * When the user confirms, it may run an account conversion first and then applies the template
 * under an hourglass cursor; when the user cancels, it applies the default template instead.
 * Afterwards it rebuilds the menu, sends an analytics event, converts risks if the audit step
 * version changed, and queues a command to open the documentation guide form.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace TemplateGuideFormDanUnit.Units {
    public sealed class TemplateGuideFormDanUnit {
        /// <summary>
        /// Each flag is a distinct power of two, so flags can be OR-ed together; values from 256 up
        /// need ushort, and tcAll (65535) sets all 16 bits.
        /// </summary>
        public const byte tcPage = 1;
        public const byte tcLaw = 2;
        public const byte tcAccountPlan = 4;
        public const byte tcKeepAvsn = 8;
        public const byte tcLstAvsn = 16;
        public const byte tcAtg = 32;
        public const byte tcAtgMall = 64;
        public const byte tcWpMall = 128;
        public const ushort tcAllDocs = 256;
        public const ushort tcNoDocs = 512;
        public const ushort tcOneDoc = 1024;
        public const ushort tcAll = 65535;
        internal static bool StopRec;
        
        /// <summary>
        /// Returns true only when at least one financial year exists and year 1's start date is
        /// later than TDateTime zero; with no years, the date is never queried.
        /// </summary>
        internal static bool UseSubSystem(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            bool a= false;
            if (CompDataUnit.TCompData.GetFinancialYearCount(AppStorageUnit) > 0)
            {
                a = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, 1) 
                    > (TDateTime)0;
            }
            return a;
        }
        
        public static bool ExecTemplateGuide(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, bool aLockToNewestChartOfAccount, TCalledFromType CalledFrom, string Version = "")
        {
            // The cast throws if AppStorageUnit is not an audit storage unit, and it runs before
            // the try block, so the finally block is not reached.
            AuditStorageUnit.TAuditStorageUnit aStorageUnit = 
                (AuditStorageUnit.TAuditStorageUnit)(Object)AppStorageUnit;
                TemplateGuideTypeUnit.TTemplateGuideRec TemplateGuide=default(TemplateGuideTypeUnit.TTemplateGuideRec);
                MvNavigationTreeUnit.TItemMd TemoMvFormItemMd=null;
                MvModelUnit.TMd TemoMvModel=null;
            bool a= false;
            // Current holds the audit step version from before the dialog, so it can be compared
            // with the version after the template is applied.
            ReTypes.TAuditStepTempVersion Current;
            ReSimpleTypesUnit.TTemplateType TemplateType;
            string StrTempName, FullWpPath;
            
            try
            {
                TemplateGuide.AppStorageUnit = AppStorageUnit;
                // Only exact ordinal matches with these two version strings count; the default
                // empty Version gives false.
                TemplateGuide.OldAuditFileType = (string.CompareOrdinal(Version, "2006.1") == 0) || (string.CompareOrdinal(Version, "2006.2") == 0);
                TemplateGuide.CalledFromNew = CalledFrom == TCalledFromType.cftNew;
                TemplateGuide.CalledFromNewYear = CalledFrom == TCalledFromType.cftNewFinancialYear;
                TemplateGuide.LockToNewestChartOfAccount = aLockToNewestChartOfAccount;
                TemplateGuide.NewChartOfAccounts = "";
                TemplateGuide.NewChartOfAccountsFilter = "";
                TemplateGuide.NewAccountsManagerTemplateName = "";
                TemplateGuide.NewAccountsManagerFilePath = "";
                TemplateGuide.NewAccountsManagerDescription = "";
                TemplateGuide.KeepIntervals = false;

                Current = MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepVersion(aStorageUnit);
                // Both options start at "keep", and only the template option changes, when no
                // audit step template exists: it becomes the review or the revision template
                // depending on LargeDocumentation.
                TemplateGuide.AuditStepStatus = TemplateGuideTypeUnit.TAuditStepOptions.asoKeepAuditSteps;
                TemplateGuide.AuditStepTemplate = TemplateGuideTypeUnit.TAuditStepOptions.asoKeepAuditSteps;
                
                if (MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepTemplate(aStorageUnit)== null)
                {
                    if (MvDocumentationGuideUnit.TMvDocumentationGuideModel.LargeDocumentation(
                        MvDocumentationGuideUnit.TMvDocumentationGuideModel.Meta.Instance, 
                        aStorageUnit))
                        TemplateGuide.AuditStepTemplate = TemplateGuideTypeUnit.TAuditStepOptions.asoOpenReviewAuditStepTemplate;
                    else
                        TemplateGuide.AuditStepTemplate = 
                            TemplateGuideTypeUnit.TAuditStepOptions.asoOpenRevisionAuditStepTemplate;
                }
                // The option is on only if the documentation setting is on and selection queries
                // exist, while its visibility depends on the setting alone, so it can be visible
                // but off.
                TemplateGuide.UseSelectionQueries = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseTellanexDocumentation(aStorageUnit) &&
                    MvAuditStepModelsUnit.TAuditStepHandler.SelectionQueriesExists(
                    MvAuditStepModelsUnit.TAuditStepHandler.hk.boq, aStorageUnit);
                TemplateGuide.UseSelectionQueriesVisible = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseTellanexDocumentation(aStorageUnit);

                TemplateGuide.OldWpTemplateExist = AuditWpRoutinesUnit.TWpRoutines.WpTemplateExist(
                    TemplateGuide.AppStorageUnit, out TemplateGuide.OldWpVersion, out TemplateType, out StrTempName, out FullWpPath);
                TemplateGuide.NewWpMallName = "";
                TemplateGuide.NewWpFilePath = "";

                // DocSelect starts as null, so the null-conditional Free in the finally block does
                // nothing unless the dialog assigned an object.
                TemplateGuide.DocSelect = null;

                TemoMvModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.AuditManager.ModelManager.GetModelWithAddress("/root/years[1]/fundamentaldata/documentation-guide");
                AuditFormMdUnit.TAuditFormMd AuditMd=null;
                // If the model is missing or has another type, AuditMd stays null and the dialog
                // receives null.
                if (TemoMvModel is AuditFormMdUnit.TAuditFormMd)
                    AuditMd = (AuditFormMdUnit.TAuditFormMd)TemoMvModel;
                // The record is passed by ref, so choices made in the dialog, such as
                // NewChartOfAccounts, can be read below.
                if (TTemplateGuideDanForm.ShowDlg(ref TemplateGuide, 
                    AuditMd))
                {
                    bool Convert = true;
                    // A conversion is offered only when the stored chart of accounts equals the
                    // first GUID, the chosen one equals the second, and UseSubSystem is true; the
                    // first branch covers new-year calls and the second covers every call not made
                    // from a new file.
                    if ((TemplateGuide.CalledFromNewYear && UseSubSystem(TemplateGuide.AppStorageUnit) && 
                        (string.CompareOrdinal(
                        aStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts),
                        "{8B553F4E-3A1E-4A35-A598-23FE092199C4}") == 0) && 
                        (string.CompareOrdinal(
                        TemplateGuide.NewChartOfAccounts, "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}") == 0)) || 
                        (!TemplateGuide.CalledFromNew && 
                        (string.CompareOrdinal(TemplateGuide.NewChartOfAccounts, 
                        "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}") == 0) && UseSubSystem(TemplateGuide.AppStorageUnit) && 
                        (string.CompareOrdinal(
                        aStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts), 
                        "{8B553F4E-3A1E-4A35-A598-23FE092199C4}") == 0)))
                        Convert = ReConvertAccountsUnit.TReConvertAccounts.Convert();

                    // If Convert returns false, nothing is applied and the method still returns
                    // false, but the menu is still regenerated.
                    if (Convert)
                    {
                        // The finally block pops the cursor, so the cursor stack stays balanced
                        // even if UpdateFromTemplate throws.
                        ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
                        try
                        {
                            TTemplateGuideDanForm.UpdateFromTemplate(TemplateGuide);
                            a = true;
                        }
                        finally
                        {
                            ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
                        }
                    }
                }
                else
                {
                    // On cancel the default template is applied, and the result stays false.
                    TTemplateGuideDanForm.DefaultTemplate(TemplateGuide.AppStorageUnit, TemplateGuide);
                }
                AuditAppUnit.Units.AuditAppUnit.NewMainForm.MenuBarGenerator.GenerateMenuFromRootItem();
            }
            finally
            {
                TemplateGuide.DocSelect?.Free(); // Free on nil does nothing (Delphi)
            }
            // The event is sent after the try block, so it is skipped when an exception escapes.
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent(
                "TemplateGuide_NewATG", MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepTemplateFileVersion(aStorageUnit), "", "");

            // Risks are converted only when the version moved from astvVer0 before the dialog to
            // astvVer101 afterwards; company description forms are converted first, then routine
            // description forms.
            if (Current == ReTypes.TAuditStepTempVersion.astvVer0 && MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepVersion(aStorageUnit) == ReTypes.TAuditStepTempVersion.astvVer101)
            {
                RiskFrameUnit.TRisk_Frame.ConvertRisks(AppStorageUnit, 
                    MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(
                    MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.Meta.Instance, AppStorageUnit));
                RiskFrameUnit.TRisk_Frame.ConvertRisks(AppStorageUnit, 
                    MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetGroupSortedFormList(
                    MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.Meta.Instance, AppStorageUnit));
            }

            TemoMvFormItemMd = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm_FromModelClass(
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.GetTreeModel(true), 
                    MvModelUnit.TMd.ClassName(
                    MvDocumentationGuideUnit.TMvDocumentationGuideModel.Meta.Instance));
            // The command is queued only if a navigation item for the documentation guide model
            // class exists.
            if (TemoMvFormItemMd != null)
            {
                AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("ExecuteItemMdCommand", TemoMvFormItemMd.GetAddress().GetAsString());
            }
            // Returns true only when the dialog was confirmed, any conversion succeeded, and
            // UpdateFromTemplate completed.
            return a;
        }
    }
}
