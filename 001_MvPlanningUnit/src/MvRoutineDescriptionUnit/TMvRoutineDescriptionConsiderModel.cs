/*
 * Defines the "consider" routine-description form model, which adds a conclusion memo, a
 * prior-year conclusion and two report-inclusion flags to its base model. GetHasData,
 * AddOwnReportData and GenerateReport read these sub-models by address. The two report methods
 * borrow the caption text from a temporary frame.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using MvModelUnit;
using ReTypes;
using MvRoutineDescriptionConsiderFrameUnit;

namespace MvRoutineDescriptionUnit
{
    [TUnitName("MvRoutineDescriptionUnit")]
    public partial class TMvRoutineDescriptionConsiderModel : TMvRoutineDescriptionModel
    {
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            base.PageFactory(ItemMd, FormCaption);
            // These addresses must match the strings the report and data-check methods look up.
            base.AddModel(new TStrMd("conclusion-memo", ""), true);
            base.AddModel(new TStrMd("conclusion-last-year", ""), true);
            base.AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
            base.AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
        }
        public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            bool tempResult = false;
            TMd memo = this.GetModelWithAddress("conclusion-memo");
            // Whitespace-only text counts as empty, so the form has data only when the trimmed
            // memo is non-empty.
            if (tempResult || (memo != null && !string.IsNullOrEmpty(SysUtils.Trim(((TStrMd)(object)memo).Value))))
                tempResult = true;
            else
                tempResult = false;
            return tempResult;
        }
        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
            // The frame is created only to read Label6's caption and is disposed when the using
            // block ends.
            using (TMvRoutineDescriptionConsiderFrame Frame = new TMvRoutineDescriptionConsiderFrame(null))
            {
                // The memo is added to the report together with three inclusion flags, which
                // decide where it appears.
                if (Frame != null)
                    ReportPage.AddNoteCb3(Frame.Label6.Caption, this, "conclusion-memo", new string[] { "add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion" }, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
            }
        }

        public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
        {
            AuditReportGeneratorUnit.TReportGeneratorData tempResult = new AuditReportGeneratorUnit.TReportGeneratorData();
            using (TMvRoutineDescriptionConsiderFrame Frame = new TMvRoutineDescriptionConsiderFrame(null))
            {
                if (Frame != null)
                {
                    string Caption = Frame.Label6.Caption;
                    // The letter-to-board comment is tried only when AddComment returns false for
                    // the PM comment.
                    if (!tempResult.AddComment(Caption, this, "conclusion-memo", "add-to-pm-conclusion", ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)))
                        tempResult.AddComment(Caption, this, "conclusion-memo", "add-to-letter-conclusion", ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0));
                }
            }
            return tempResult;
        }

        static TMvRoutineDescriptionConsiderModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
        }
        public TMvRoutineDescriptionConsiderModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }
        /// <summary>
        /// Rebuilds the model from a saved XML element and its file version.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvRoutineDescriptionConsiderModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(default(TMd.__n61fe8b8c67aa6043a72eb7fa))] TMd.__n61fe8b8c67aa6043a72eb7fa Dummy) : base(ModelElement, FileVersion, Dummy)
        {
        }
    }
}
