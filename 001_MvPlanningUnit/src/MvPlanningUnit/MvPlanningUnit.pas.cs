/*
 * Defines the engagement letter planning model, whose page registers two text fields and three
 * report flags, and whose report methods emit the observations text under the frame's conclusion
 * heading. Each report method builds a throwaway engagement letter frame just to read the
 * conclusion label caption. It then passes the observations key with the flag keys from
 * PageFactory. The third flag key here ends in "-description", so it differs from the instructions
 * model's.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using AuditBasicUnit;
using AuditMvViewUnit;
using AuditReportGeneratorUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Delphi.Forms;
using Borland.Delphi.Graphics;
using Borland.Delphi.SysUtils;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvViewUnit;
using PrintOwnReportUnit;
using ReTypes;
using TopPanelFrameUnit;
using Array = System.Array;
using MvPlanning_EngagementLetterViewUnit;


namespace MvPlanningUnit

{
    public partial class TMvEngagementLetterModel : TMvPlanningModel
    {
        public TMvEngagementLetterModel(TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }

        public TMvEngagementLetterModel(IXMLNode ModelElement, string FileVersion,
            TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0) : base(ModelElement, FileVersion, Options)
        {
        }

        public override void PageFactory(TMvFormItemMd ItemMd, string FormCaption)
        {
            // Base fields come first; the flag keys added after them must stay in step with the
            // literal keys used by both report methods.
            base.PageFactory(ItemMd, FormCaption);

            AddModel(new TStrMd("significant-event-text"), true);
            AddModel(new TStrMd("observations-previous-audits-text"), true);
            AddModel(new TBoolMd("add-to-pm", false, true), true);
            AddModel(new TBoolMd("add-to-letter-description", false, true), true);
            AddModel(new TBoolMd("add-to-modified-description", false, true), true);
        }

        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd,
            TOwnReportOptions ReportOptions, TOwnReportPage ReportPage)
        {
            // No owner is given and InitGui is not called, so only the label's initial caption is
            // used before the using block disposes the frame.
            using (TMvPlanning_EngagementLetterFrame Frame = new TMvPlanning_EngagementLetterFrame(null))
            {
                if (Frame != null)
                {
                    string ConclusionLabelCaption = Frame.ConclusionLabel.Caption;
                    // Only the observations text goes into this note; the significant event text
                    // is not passed.
                    ReportPage.AddNoteCb3(ConclusionLabelCaption, this, "observations-previous-audits-text",
                        new String[] { "add-to-pm", "add-to-letter-description", "add-to-modified-description" },
                        TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
        }

        public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings)
        {
            TReportGeneratorData Result = new TReportGeneratorData();

            using (TMvPlanning_EngagementLetterFrame Frame = new TMvPlanning_EngagementLetterFrame(null))
            {
                if (Frame != null)
                {
                    string ConclusionLabelCaption = Frame.ConclusionLabel.Caption;
                    // Each call runs only if the one before returned false. For example, with the
                    // PM call returning false and the letter call returning true, the modified
                    // check is never made.
                    if (!Result.AddComment(ConclusionLabelCaption, this, "observations-previous-audits-text", "add-to-pm",
                            Settings.Statuses.HasFlag(TReportGeneratorStatuses.rgsToPM))
                        && !Result.AddComment(ConclusionLabelCaption, this, "observations-previous-audits-text", "add-to-letter-description",
                            Settings.Statuses.HasFlag(TReportGeneratorStatuses.rgsLetterToBoard)))
                        Result.AddComment(ConclusionLabelCaption, this, "observations-previous-audits-text", "add-to-modified-description",
                            Settings.Statuses.HasFlag(TReportGeneratorStatuses.rgsToModified));
                }
            }
            return Result;
        }
    }
}
