/*
 * Builds and reports on an error-notation summary page whose only user data is one free-text note
 * plus three inclusion flags. PageFactory registers the page's models by address: a caption, a
 * description, the note and the three flags. GetHasData and both report methods then look those
 * models up by the same addresses. The two report methods read the section heading from a
 * temporary, ownerless summary frame and free it afterwards. GetErrorNotationSummaryModel finds
 * this page's model in storage from its group and form id, which lets other pages reach the note.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace MvErrorNotationSummaryDocumentUnit
{
    [Borland.Delphi.TUnitName
    ("MvErrorNotationSummaryDocumentUnit")]

    public partial class TMvErrorNotationSummaryModel : AuditFormMdUnit.TAuditFormMd
    {
        /// <summary>
        /// Calls the base setup first, then configures the top panel and registers the models.
        /// Everything later in this class reads these models back by the address strings used here.
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption)
        {
            base.PageFactory(ItemMd, FormCaption);

            // Looks up the guide text by the item's GuideTextNumber and shows it in the top panel
            // under the form caption.
            string Msg = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.TMetaClass.Instance, ItemMd.GuideTextNumber);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.TMetaClass.Instance, this, FormCaption, Msg);
            // The approval block and both sign-and-date blocks start empty: empty names, a default
            // date and a false flag.
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.TMetaClass.Instance, this, "", "", default(Borland.Delphi.TDateTime));
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.TMetaClass.Instance, this, "", "", default(Borland.Delphi.TDateTime), false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.TMetaClass.Instance, this, "", "", default(Borland.Delphi.TDateTime), false);

            this.AddModel(new MvModelUnit.TStrMd("caption-label", FormCaption), true);
            this.AddModel(new MvModelUnit.TStrMd("descriptiontext-memo", ""), true);
            // The "note" string is the page's real content: GetHasData tests it, and both report
            // methods write it out.
            this.AddModel(new MvModelUnit.TStrMd("note", ""), true);
            // These three flags decide where the note goes in a report. GenerateReport and
            // AddOwnReportData use the same addresses.
            this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);

        }

        /// <summary>
        /// Result starts false, so the first test always holds. The outcome therefore depends only
        /// on the note: true only when the "note" model exists and its trimmed value is non-empty.
        /// For example, a note of "   " trims to empty and gives false.
        /// </summary>
        public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            bool Result = false;
            MvModelUnit.TMd compareModelWithEmptyStr = GetModelWithAddress("note");
            int Condition_0;
            if ((!Result && ((compareModelWithEmptyStr == null) || string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(object)(compareModelWithEmptyStr)).Value)))))
                Condition_0 = 0;
            else
                Condition_0 = 1;
            Result = (Condition_0 != 0);
            return Result;
        }



        /// <summary>
        /// Runs only when the "caption-label" model exists; otherwise it returns an empty report
        /// data object.
        /// </summary>
        public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
        {
            AuditReportGeneratorUnit.TReportGeneratorData Result = new AuditReportGeneratorUnit.TReportGeneratorData();
            MvModelUnit.TStrMd doc_Caption = (MvModelUnit.TStrMd)(object)(GetModelWithAddress("caption-label"));
            if (doc_Caption != null)
            {
                // The frame is created only to read its heading label. The finally block frees it
                // even if AddComment throws.
                MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame LocalFrame = new MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame(null);
                try
                {
                    // first the independent header models
                    string summaryHeading = LocalFrame.Label1.Caption;
                    // The three calls short-circuit, so the note is added at most once. If the PM
                    // status bit is set and that AddComment returns true, the letter and modified
                    // targets are not tried. The modified target is tried only when both earlier
                    // calls return false.
                    if (!Result.AddComment(summaryHeading, this, "note", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)
                        && !Result.AddComment(summaryHeading, this, "note", "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                        Result.AddComment(summaryHeading, this, "note", "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
                }
                finally
                {
                    LocalFrame.Free();
                }

            }
            return Result;
        }

        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
            // FindModel with false is used here instead of GetModelWithAddress; a null result
            // skips the whole report section.
            MvModelUnit.TStrMd doc_Caption = (MvModelUnit.TStrMd)(FindModel("caption-label", false));
            if (doc_Caption != null)
            {

                MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame LocalFrame = new MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame(null);
                try
                {
                    // first the independent header models
                    string summaryHeading = LocalFrame.Label1.Caption;
                    // Passes all three flag addresses in one call, with the notes option and the
                    // caller's report options.
                    ReportPage.AddNoteCb3(summaryHeading, this, "note", new string[] { "add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion" }, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
                finally
                {
                    LocalFrame.Free();
                }

            }
        }







        /// <summary>
        /// Finds this page's model in storage. The address is MakeYearsStr(1) followed by the class
        /// group string, a slash and the hard-coded form id.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]

        public static TMvErrorNotationSummaryModel GetErrorNotationSummaryModel(TMetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            return ((TMvErrorNotationSummaryModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, (CompDataUnit.TCompData.MakeYearsStr(1) + TMetaClass.Instance.GroupString() + ("/" + TMetaClass.Instance.HardCodedFormId())))));
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TMvErrorNotationSummaryModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvErrorNotationSummaryDocumentUnit.Units.MvErrorNotationSummaryDocumentUnit).TypeHandle);
        }

        public TMvErrorNotationSummaryModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            : base(ItemMd)
        {
        }
        // Constructors

        [Borland.Delphi.TIdentifierAttribute("CreateXml")]

        public TMvErrorNotationSummaryModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.mvEqual)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
            : base(ModelElement, FileVersion, a)
        {
        }
    }
}
