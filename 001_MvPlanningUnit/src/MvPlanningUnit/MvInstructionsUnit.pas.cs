/*
 * Defines the instructions planning model, whose page registers three text fields and three report
 * flags, and whose two report paths read the annotations text back out. Both report methods build
 * a temporary instructions frame only to borrow its annotations label caption as a heading. They
 * also use the same key strings that PageFactory registers, so a key renamed in one place must be
 * renamed in all.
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
using MvPlanning_InstructionsViewUnit;


namespace MvPlanningUnit
{
    public partial class TMvInstructionsPlanningModel : TMvPlanningModel
    {
        public TMvInstructionsPlanningModel(TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }

        public TMvInstructionsPlanningModel(IXMLNode ModelElement, string FileVersion,
            TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0) : base(ModelElement, FileVersion, Options)
        {
        }

        public override void PageFactory(TMvFormItemMd ItemMd, string FormCaption)
        {
            // The base page is built first; the three flag keys added after the text fields are
            // the ones both report methods pass alongside the annotations text.
            base.PageFactory(ItemMd, FormCaption);

            AddModel(new TStrMd("annotations"), true);
            AddModel(new TStrMd("sent"), true);
            AddModel(new TStrMd("received"), true);
            AddModel(new TBoolMd("add-to-pm", false, true), true);
            AddModel(new TBoolMd("add-to-letter-description", false, true), true);
            AddModel(new TBoolMd("add-to-modified", false, true), true);
        }

        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd,
            TOwnReportOptions ReportOptions, TOwnReportPage ReportPage)
        {
            // The frame is created with no owner and never has InitGui called on it; only its
            // label caption is read, and the using block disposes it straight after.
            using (TMvPlanning_InstructionsFrame Frame = new TMvPlanning_InstructionsFrame(null))
            {
                if (Frame != null)
                {
                    string AnnotationsLabelCaption = Frame.AnnotationsLabel.Caption;
                    // The three flag keys are passed in the same order PageFactory adds them,
                    // together with the notes include option and the caller's report options.
                    ReportPage.AddNoteCb3(AnnotationsLabelCaption, this, "annotations",
                        new String[] { "add-to-pm", "add-to-letter-description", "add-to-modified" },
                        TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
        }

        public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings)
        {
            TReportGeneratorData Result = new TReportGeneratorData();

            using (TMvPlanning_InstructionsFrame Frame = new TMvPlanning_InstructionsFrame(null))
            {
                if (Frame != null)
                {
                    string AnnotationsLabelCaption = Frame.AnnotationsLabel.Caption;
                    // The calls short-circuit. The letter check runs only when the PM call returns
                    // false, and the modified check only when both earlier calls return false. For
                    // example, if the PM call returns true, neither later call is made.
                    if (!Result.AddComment(AnnotationsLabelCaption, this, "annotations", "add-to-pm",
                            Settings.Statuses.HasFlag(TReportGeneratorStatuses.rgsToPM))
                        && !Result.AddComment(AnnotationsLabelCaption, this, "annotations", "add-to-letter-description",
                            Settings.Statuses.HasFlag(TReportGeneratorStatuses.rgsLetterToBoard)))
                        Result.AddComment(AnnotationsLabelCaption, this, "annotations", "add-to-modified",
                            Settings.Statuses.HasFlag(TReportGeneratorStatuses.rgsToModified));
                }
            }
            return Result;
        }
    }
}
