/*
 * Defines the data behind the analysis head form. PageFactory adds a description memo and a
 * conclusion memo, each with three boolean flags for report, letter and modified output, plus a
 * last-year conclusion text. GetHasData reports whether either memo holds non-blank text.
 * AddOwnReportData and GenerateReport each create a temporary TMvAnalysisHeadFrame only to borrow
 * its two label captions as headings. They then hand each memo and its flag addresses to the
 * report page or the generator data, and free the frame afterwards.
 */
using Borland.Delphi;
using AuditReportGeneratorUnit;
using BaseAppStorageUnit;
using MvAnalysisHeadFrameUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvRoutineDescriptionUnit;
using PrintOwnReportUnit;
using ReTypes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MvAnalysisHeadUnit
{
    [Borland.Delphi.TUnitNameAttribute("MvAnalysisHeadUnit")]
    public partial class TMvAnalysisHeadModel : TMvRoutineDescriptionModel
    {
        /// <summary>
        /// The same address strings are used to add the models in PageFactory and to look them up
        /// for data checks and reports, so each must stay identical in both places.
        /// </summary>
        public const string cDescriptionMemo = "description-memo";
        
        public const string cAddDescriptionToReport = "add-to-pm-description";
        
        public const string cAddDescriptionToLetter = "add-to-letter-description";
        
        public const string cAddDescriptionToModified = "add-to-modified-description";
        
        public const string cConclusionMemo = "conclusion-memo";
        
        public const string cAddConclusionToReport = "add-to-pm-conclusion";
        
        public const string cAddConclusionToLetter = "add-to-letter-conclusion";
        
        public const string cAddConclusionToModified = "add-to-modified-conclusion";
        
        public const string cConclusion_LastYearMemo = "conclusion-last-year";
        
        public override void PageFactory(TMvFormItemMd ItemMd, [In]string FormCaption)
        {
            // Base class models come first, then nine more. Three are TStrMd texts starting empty:
            // the description, the conclusion and the last-year conclusion. Six are TBoolMd flags
            // starting false.
            base.PageFactory(ItemMd, FormCaption);
            
            AddModel(new TStrMd(TMvAnalysisHeadModel.cDescriptionMemo, ""), true);
            AddModel(new TBoolMd(TMvAnalysisHeadModel.cAddDescriptionToReport, false, true), true);
            AddModel(new TBoolMd(TMvAnalysisHeadModel.cAddDescriptionToLetter, false, true), true);
            AddModel(new TBoolMd(TMvAnalysisHeadModel.cAddDescriptionToModified, false, true), true);
            
            AddModel(new TStrMd(TMvAnalysisHeadModel.cConclusionMemo, ""), true);
            AddModel(new TStrMd(TMvAnalysisHeadModel.cConclusion_LastYearMemo, ""), true);
            AddModel(new TBoolMd(TMvAnalysisHeadModel.cAddConclusionToReport, false, true), true);
            AddModel(new TBoolMd(TMvAnalysisHeadModel.cAddConclusionToLetter, false, true), true);
            AddModel(new TBoolMd(TMvAnalysisHeadModel.cAddConclusionToModified, false, true), true);
        } // PageFactory
        
        public override bool GetHasData(TBaseAppStorageUnit AppStorageUnit)
        {
            bool Result = default;
            TMd Md;
            // Worked case: description "   " and conclusion "x". The first check trims the
            // description to empty and leaves Result false; the second finds text and sets Result
            // true. When the description has text, Result is already true, so the second condition
            // short-circuits and the conclusion is not read. A missing model counts as empty.
            Result = false;
            
            // This address is cDescriptionMemo ("description-memo"), as added in PageFactory.
            Md = this.GetModelWithAddress(TMvAnalysisHeadModel.cDescriptionMemo);
            if (!Result && (Md == null || System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((TStrMd)(Md)).Value)))) Result = false;
            else Result = true;
            
            Md = this.GetModelWithAddress(TMvAnalysisHeadModel.cConclusionMemo);
            if (!Result && (Md == null || System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((TStrMd)(Md)).Value)))) Result = false;
            else Result = true;
            
            return Result;
        } // GetHasData
        
        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, TOwnReportOptions ReportOptions, TOwnReportPage ReportPage)
        {
            TMvAnalysisHeadFrame F;
            string Msg = default;
            
            // The frame is created with no owner only to read its caption texts. The finally block
            // frees it even if adding a note throws.
            F = new TMvAnalysisHeadFrame(null);
            
            try
            {
                if (F != null)
                {
                    Msg = F.Label1.Caption;
                    // The description goes in as a notes item and the conclusion as a conclusion
                    // item. Each passes its flag addresses in report, letter, modified order,
                    // together with the caller's report options.
                    ReportPage.AddNoteCb3(Msg, this, TMvAnalysisHeadModel.cDescriptionMemo, new string[]{TMvAnalysisHeadModel.cAddDescriptionToReport, TMvAnalysisHeadModel.cAddDescriptionToLetter, TMvAnalysisHeadModel.cAddDescriptionToModified}, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    
                    Msg = F.Label6.Caption;
                    ReportPage.AddNoteCb3(Msg, this, TMvAnalysisHeadModel.cConclusionMemo, new string[]{TMvAnalysisHeadModel.cAddConclusionToReport, TMvAnalysisHeadModel.cAddConclusionToLetter, TMvAnalysisHeadModel.cAddConclusionToModified}, TReportIncludeNCOption.ncConclusion, ReportOptions.Options);
                }
            }
            finally
            {
                F.Free();
            }
        } // AddOwnReportData
        
        /// <summary>
        /// For each memo the report flag is tried first. The letter flag is tried only if that call
        /// returns false, and the modified flag only if the letter call also returns false. The
        /// last argument tells whether the matching status bit is set in Settings.Statuses; for
        /// example, with only rgsLetterToBoard set, the first call receives false and the second
        /// receives true.
        /// </summary>
        public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings)
        {
            TReportGeneratorData Result = default;
            TMvAnalysisHeadFrame F;
            string Msg = default;
            Result = new TReportGeneratorData();
            
            F = new TMvAnalysisHeadFrame(null);
            
            try
            {
                if (F != null)
                {
                    Msg = F.Label1.Caption;
                    if (!Result.AddComment(Msg, this, TMvAnalysisHeadModel.cDescriptionMemo, TMvAnalysisHeadModel.cAddDescriptionToReport, (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0))
                    if (!Result.AddComment(Msg, this, TMvAnalysisHeadModel.cDescriptionMemo, TMvAnalysisHeadModel.cAddDescriptionToLetter, (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                    Result.AddComment(Msg, this, TMvAnalysisHeadModel.cDescriptionMemo, TMvAnalysisHeadModel.cAddDescriptionToModified, (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
                    
                    // The conclusion repeats the same three-step chain under the Label6 caption,
                    // using its own flag addresses.
                    Msg = F.Label6.Caption;
                    if (!Result.AddComment(Msg, this, TMvAnalysisHeadModel.cConclusionMemo, TMvAnalysisHeadModel.cAddConclusionToReport, (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0))
                    if (!Result.AddComment(Msg, this, TMvAnalysisHeadModel.cConclusionMemo, TMvAnalysisHeadModel.cAddConclusionToLetter, (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                    Result.AddComment(Msg, this, TMvAnalysisHeadModel.cConclusionMemo, TMvAnalysisHeadModel.cAddConclusionToModified, (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
                }
            }
            finally
            {
                F.Free();
            }
            return Result;
        } // GenerateReport
        
        /// <summary>
        /// Runs the unit class's static constructor so that unit-level initialisation is done
        /// before this type is used.
        /// </summary>
        static TMvAnalysisHeadModel()
        {
            Type SelfType = typeof(MvAnalysisHeadUnit.Units.MvAnalysisHeadUnit);
            RuntimeHelpers.RunClassConstructor(SelfType.TypeHandle);
        }
        
        public TMvAnalysisHeadModel(TMvFormItemMd ItemMd) : base(ItemMd)
        {
            
        }
        
        /// <summary>
        /// Constructor used when the model is read from XML; the element, the file version and the
        /// extra value go to the base class unchanged.
        /// </summary>
        [TIdentifierAttribute(@"CreateXml")]
        public TMvAnalysisHeadModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In]TMd.__n61fe8b8c67aa6043a72eb7fa a = 0) : base(ModelElement, FileVersion, a)
        {
            
        }
    }
}
