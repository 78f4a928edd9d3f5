/*
 * Builds the data model of a routine description page and feeds its observation text to reports.
 * PageFactory registers addressed string and boolean submodels and an applications grid, and the
 * other methods look these up by address. GetHasData decides whether the page counts as filled in.
 * AddOwnReportData and GenerateReport hand the "observations" text and its three inclusion flags
 * to report builders, taking a heading from a frame that is created and freed on each call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace MvRoutineDescriptionUnit
{
    using BaseAppStorageUnit;
    using AuditReportGeneratorUnit;
    using MvNavigationTreeUnit;
    using MvAuditStepModelsUnit;
    using MvModelUnit;
    using MvUtilsUnit;
    using MvCompanyDescriptionUnit;
    using MvDocumentationGuideUnit;
    using MvRoutineDescriptionViewUnit;
    using PrintOwnReportUnit;

    [TUnitName("MvRoutineDescriptionUnit")]
    public partial class TMvRoutineDescription_Model : TMvRoutineDescriptionModel
    {

        public override void PageFactory(TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            base.PageFactory(ItemMd, FormCaption);

            // Three flags start from this value, so they start true only when LargeDocumentation
            // holds for the storage unit behind ItemMd.
            bool ShowDetails = TMvDocumentationGuideModel.LargeDocumentation(TMvDocumentationGuideModel.Meta.Instance, TMvUtil.GetAppStorageUnitFromModel(ItemMd));

            AddModel(new TStrMd("descriptiontext-memo", ""));
            AddModel(new TStrMd("special-risk-text", ""));
            AddModel(new TBoolMd("show-details", ShowDetails));
            AddModel(new TBoolMd("wcgw-use-action-list", ShowDetails));
            AddModel(new TStrMd("wcgw-text", ""));
            AddModel(new TBoolMd("controls-use-action-list", ShowDetails));
            AddModel(new TStrMd("ctrls-with-special-risk-text", ""));
            AddModel(new TStrMd("ctrls-with-special-risk-memo", ""));
            AddModel(new TStrMd("walk-through-text", ""));
            AddModel(new TStrMd("test-plan-ic", ""));
            AddModel(new TStrMd("conclusion-of-tests", ""));
            AddModel(new TStrMd("conclusion-of-tests-last-year", ""));
            AddModel(new TStrMd("observations", ""));
            AddModel(new TStrMd("observations-last-year", ""));
            AddModel(new TBoolMd("add-to-pm-conclusion", false));// used for reports
            // The three add-to flags are the keys that the report methods below pair with
            // "observations". All three start false.
            AddModel(new TBoolMd("add-to-letter-conclusion", false));
            AddModel(new TBoolMd("add-to-modified-conclusion", false));
            // The grid starts with one empty row, because true is passed as AddEmptyRow.
            TGridMd Applications = ApplicationGridFactory(TMvRoutineDescription_Model.Meta.Instance, true);
            AddModel(Applications);
        }

        public override bool GetHasData(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd MemoModel;
            bool Result = false;

            // Four text fields are checked in turn. A missing submodel is skipped, and text that
            // is only whitespace counts as empty. Once one field is filled, the later checks are
            // skipped because Result is already true.
            MemoModel = GetModelWithAddress("descriptiontext-memo");
            if (!Result && (MemoModel != null) && (Borland.Vcl.Units.SysUtils.Trim(((TStrMd)MemoModel).Value).CompareTo("") != 0))
                Result = true;
            MemoModel = GetModelWithAddress("observations");
            if (!Result && (MemoModel != null) && (Borland.Vcl.Units.SysUtils.Trim(((TStrMd)MemoModel).Value).CompareTo("") != 0))
                Result = true;
            MemoModel = GetModelWithAddress("walk-through-text");
            if (!Result && (MemoModel != null) && (Borland.Vcl.Units.SysUtils.Trim(((TStrMd)MemoModel).Value).CompareTo("") != 0))
                Result = true;
            MemoModel = GetModelWithAddress("conclusion-of-tests");
            if (!Result && (MemoModel != null) && (Borland.Vcl.Units.SysUtils.Trim(((TStrMd)MemoModel).Value).CompareTo("") != 0))
                Result = true;
            // If all four texts are empty, only a page that is not a process can still count as
            // filled. It does so when at least one inherent special risk is found for the posts
            // connected to the process. A process page stays false.
            if (!Result)
            {
                if (!IsItProcess())
                    Result = (RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(AppStorageUnit, ReTypes.TRiskTypes.rtInherentSpecRisk, TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.Meta.Instance, AppStorageUnit), GetPostsConnectedToProcess(), false, "").FormRiskCount > 0);
                TProcessMd ProcessMd = TAuditStepHandler.FindAuditProcessModel(AppStorageUnit, Id, 1);
            }

            return Result;
        }

        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, TOwnReportPage ReportPage)
        {
            TMvRoutineDescriptionFrame MvRoutineDescriptionFrame = null;
            try
            {
                MvRoutineDescriptionFrame = new TMvRoutineDescriptionFrame(null);
                // The frame exists only to read the Label3 caption used as the note heading, and
                // the finally block frees it.
                ReportPage.AddNoteCb3(MvRoutineDescriptionFrame.Label3.Caption, this, "observations", new string[] { 
                    "add-to-pm-conclusion",
                    "add-to-letter-conclusion", 
                    "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
            }
            finally { TObjectHelper.Free(MvRoutineDescriptionFrame); }

        }

        public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings)
        {
            TReportGeneratorData Result = new TReportGeneratorData();
            // A process page uses a fixed heading. Other pages use the frame's Label3 caption.
            if (IsItProcess())
            {

                // The three calls run as a chain. The letter flag is tried only if the PM call
                // returns false, and the modified flag only if both earlier calls return false.
                // Each last argument tells whether the matching status bit is set. For example, if
                // Settings.Statuses holds only rgsLetterToBoard, the PM call gets false and the
                // letter call gets true.
                if (!Result.AddComment("Test av allmänna IT-kontroller ska utföras", this, "observations", "add-to-pm-conclusion",
                    (((Int32)Settings.Statuses & (Int32)TReportGeneratorStatuses.rgsToPM) != 0)) &&
                    !Result.AddComment("Test av allmänna IT-kontroller ska utföras", this, "observations", "add-to-letter-conclusion",
                    (((Int32)Settings.Statuses & (Int32)TReportGeneratorStatuses.rgsLetterToBoard) != 0)))
                    Result.AddComment("Test av allmänna IT-kontroller ska utföras", this, "observations", "add-to-modified-conclusion",
                    (((Int32)Settings.Statuses & (Int32)TReportGeneratorStatuses.rgsToModified) != 0));
            }
            else
            {
                TMvRoutineDescriptionFrame MvRoutineDescriptionFrame = null;
                try
                {
                    MvRoutineDescriptionFrame = new TMvRoutineDescriptionFrame(null);
                    string Rubrik = MvRoutineDescriptionFrame.Label3.Caption;
                    // This is the same chain of three calls as for a process page, with the
                    // caption as the heading.
                    if (!Result.AddComment(Rubrik, this, "observations", "add-to-pm-conclusion",
                        (((Int32)Settings.Statuses & (Int32)TReportGeneratorStatuses.rgsToPM) != 0)) &&
                        !Result.AddComment(Rubrik, this, "observations", "add-to-letter-conclusion",
                        (((Int32)Settings.Statuses & (Int32)TReportGeneratorStatuses.rgsLetterToBoard) != 0)))
                        Result.AddComment(Rubrik, this, "observations", "add-to-modified-conclusion",
                        (((Int32)Settings.Statuses & (Int32)TReportGeneratorStatuses.rgsToModified) != 0));
                }
                finally { TObjectHelper.Free(MvRoutineDescriptionFrame); }
            }
            return Result;
        }

        /// <summary>
        /// Builds the "applications-fillin" grid with a string column and a checkbox column. With
        /// AddEmptyRow set to true, one blank row is added so a new grid has a line to fill in. The
        /// Self parameter is not read.
        /// </summary>
        public static TGridMd ApplicationGridFactory(TMvRoutineDescription_Model.Meta Self, bool AddEmptyRow)
        {
            TGridMd result = new TGridMd("applications-fillin");
            result.AddModel(new TColMd("application-memo", new TStrMd("", "")));
            result.AddModel(new TColMd("effective-checkbox", new TBoolMd("", false)));
            if (AddEmptyRow)
                result.AddRow();
            return result;
        }


        public TMvRoutineDescription_Model(TMvFormItemMd ItemMd)
            : base(ItemMd)
        {

        }
        [TIdentifier("CreateXml")]

         public TMvRoutineDescription_Model(IXMLNode ModelElement, String FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa dummy)
            : base(ModelElement, FileVersion, dummy)
        {

        }
    }
}
