/*
 * Holds a form's memo fields and serves them to the page, to report generation and to other forms.
 * PageFactory sets up the top panel. GetHasData tells whether any memo holds non-blank text. The
 * report methods create a TMvSummaryReviewFrame only to borrow its label captions, pick memo
 * addresses by comparing Id with the hard-coded form ids of TMvSummaryReviewHeadModel and
 * TMvSummaryReviewOneModel, and free the frame in a finally block. Static helpers find the summary
 * model by address and read single "-last-year" strings. The rest walks the audit post list
 * through GetStepModelList and AddStepsOfPost to list or test steps whose when-list entries are
 * marked SpecialRisk.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvSummaryReviewUnit
{
    [TUnitName("MvSummaryReviewUnit")]
    public partial class TMvSummaryReviewModel : AuditFormMdUnit.TAuditFormMd
    {
        /// <summary>
        /// Help text resolved by PageFactory from the item's GuideTextNumber; it is kept on the
        /// instance and passed straight to the top panel in the same call.
        /// </summary>
        internal string aHelpText;

        /// <summary>
        /// Builds the top panel for this page: the basic block gets the caption and help text, and
        /// the approved-by and both sign-and-date blocks start with empty strings, 0 and false.
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            AuditStorageUnit.TAuditStorageUnit anAuditStorageUnit;
            // The cast means the item's storage unit must be a TAuditStorageUnit, otherwise an
            // InvalidCastException is raised before any panel is set up.
            anAuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
            // The help text must be fetched before EstablishBasicMd, which receives it as its last
            // argument.
            aHelpText = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, aHelpText);
            // The three sign-off blocks are set up with empty names and dates and a zero value, so
            // a new page shows them blank.
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
        }

        /// <summary>
        /// Always false here; it is virtual so a derived model can report itself as the head
        /// document.
        /// </summary>
        public virtual bool IsHeadDoc()
        {
            return false;
        }

        /// <summary>
        /// Instance overload that returns the model itself, so callers holding this type get the
        /// summary model without an address lookup.
        /// </summary>
        public TMvSummaryReviewModel GetSummaryModel()
        {
            return this;
        }

        /// <summary>
        /// True as soon as any of the ten memo addresses below holds text other than white space,
        /// false when all are missing or blank.
        /// </summary>
        public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd anItemMd;
            bool Result;
            // Result starts false, and each block below can only switch it from false to true,
            // never back.
            Result = false;
            anItemMd = GetModelWithAddress("summation-memo");
            // A memo counts as empty when its model is missing or its trimmed Value compares as 0
            // against the empty string. Once Result is true the left operand short-circuits, so
            // later memos are not trimmed, cast or compared and Result stays true. For example,
            // blank summation-memo and a non-blank affirmation-memo give true from the second
            // block on.
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            anItemMd = GetModelWithAddress("affirmation-memo");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            anItemMd = GetModelWithAddress("conclusionofrisk-memo");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            anItemMd = GetModelWithAddress("minutes-memo");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            anItemMd = GetModelWithAddress("update-memo");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            anItemMd = GetModelWithAddress("summary-memo");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            anItemMd = GetModelWithAddress("conclusion-memo");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            anItemMd = GetModelWithAddress("conclusion");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            anItemMd = GetModelWithAddress("changes-memo");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            // meeting-notes is the last address checked; a new memo field that should count as
            // data needs another block of the same shape before the return.
            anItemMd = GetModelWithAddress("meeting-notes");
            if (!Result && (anItemMd == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)anItemMd).Value), "") == 0))
                Result = Result || false;
            else
                Result = Result || true;
            return Result;
        }

        /// <summary>
        /// Finds the summary model of a year by address: aYear, the GroupString of bsn, "/" and
        /// FormId, all lowercased with AnsiLowerCase. For example "/root/years[1]/" with FormId
        /// "Summary Review" ends in "/summary review", so callers may pass mixed case. The result
        /// is cast to TMvSummaryReviewModel, and a missing model comes back as null.
        /// </summary>
        public static TMvSummaryReviewModel GetSummaryModel(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string FormId)
        {
            return (TMvSummaryReviewModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(
                string.Concat(aYear, TMvSummaryReviewModel.ll.bsn.GroupString(), "/", FormId)));
        }

        /// <summary>
        /// Takes the storage unit, year string and form id from the navigation item and forwards
        /// them to the address-based overload.
        /// </summary>
        public static TMvSummaryReviewModel GetSummaryModel(TMvSummaryReviewModel.ll Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
        {
            return GetSummaryModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
        }

        /// <summary>
        /// Builds report data for this form's comments. Which memos go in depends on whether Id
        /// equals the head form id or the single form id; for any other Id the result is returned
        /// with no comments added.
        /// </summary>
        public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
        {
            MvSummaryReviewViewUnit.TMvSummaryReviewFrame aFrame;
            AuditReportGeneratorUnit.TReportGeneratorData Result;
            Result = new AuditReportGeneratorUnit.TReportGeneratorData();
            // The frame is created with a null owner only to read label captions, so it must be
            // freed by this method, which the finally block does.
            aFrame = new MvSummaryReviewViewUnit.TMvSummaryReviewFrame(null);
            try
            {
                string aCaption;
                // The head form has one memo, "conclusion", captioned with the frame's C label.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, TMvSummaryReviewHeadModel.mt.btu.HardCodedFormId()) == 0)
                {
                    aCaption = aFrame.C.Caption;
                    // The three checkbox addresses route the memo to the PM, the letter to the
                    // board or the modified report, each paired with its Statuses flag. The letter
                    // target is tried only when the PM call returns false, and the modified target
                    // only when the letter call also returns false.
                    if (!Result.AddComment(aCaption, this, "conclusion", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
                        if (!Result.AddComment(aCaption, this, "conclusion", "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                            Result.AddComment(aCaption, this, "conclusion", "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
                }
                else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, TMvSummaryReviewOneModel.mf.bth.HardCodedFormId()) == 0)
                {
                    // The single form adds two memos in order, summation-memo under Label6 and
                    // conclusion-memo under Label7, each with its own set of three checkbox
                    // addresses.
                    aCaption = aFrame.Label6.Caption;
                    if (!Result.AddComment(aCaption, this, "summation-memo", "add-to-pm-summary", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
                        if (!Result.AddComment(aCaption, this, "summation-memo", "add-to-letter-summary", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                            Result.AddComment(aCaption, this, "summation-memo", "add-to-modified-summary", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
                    // The conclusion-memo checkboxes end in "conclusion2", which keeps them apart
                    // from the head form's "conclusion" checkboxes.
                    aCaption = aFrame.Label7.Caption;
                    if (!Result.AddComment(aCaption, this, "conclusion-memo", "add-to-pm-conclusion2", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
                        if (!Result.AddComment(aCaption, this, "conclusion-memo", "add-to-letter-conclusion2", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                            Result.AddComment(aCaption, this, "conclusion-memo", "add-to-modified-conclusion2", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
                }
            }
            finally
            {
                // Runs even if AddComment throws, so the temporary frame never outlives this call.
                Borland.Delphi.TObjectHelper.Free(aFrame);
            }
            return Result;
        }

        /// <summary>
        /// Adds the same memos as GenerateReport to an own-report page, but passes all three
        /// checkbox addresses to AddNoteCb3 at once instead of chaining them by result.
        /// </summary>
        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
            MvSummaryReviewViewUnit.TMvSummaryReviewFrame aFrame;
            aFrame = new MvSummaryReviewViewUnit.TMvSummaryReviewFrame(null);
            try
            {
                string aCaption;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, TMvSummaryReviewHeadModel.mt.btu.HardCodedFormId()) == 0)
                {
                    aCaption = aFrame.C.Caption;
                    // The head form's conclusion is added with the ncNotes option.
                    ReportPage.AddNoteCb3(aCaption, this, "conclusion", new[] {"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
                else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, TMvSummaryReviewOneModel.mf.bth.HardCodedFormId()) == 0)
                {
                    aCaption = aFrame.Label6.Caption;
                    // On the single form the summary memo goes in as ncNotes.
                    ReportPage.AddNoteCb3(aCaption, this, "summation-memo", new[] {"add-to-pm-summary", "add-to-letter-summary", "add-to-modified-summary"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    aCaption = aFrame.Label7.Caption;
                    // The conclusion memo goes in as ncConclusion, not ncNotes, so the page can
                    // treat it as a conclusion.
                    ReportPage.AddNoteCb3(aCaption, this, "conclusion-memo", new[] {"add-to-pm-conclusion2", "add-to-letter-conclusion2", "add-to-modified-conclusion2"}, ReTypes.TReportIncludeNCOption.ncConclusion, ReportOptions.Options);
                }
            }
            finally
            {
                Borland.Delphi.TObjectHelper.Free(aFrame);
            }
        }

        /// <summary>
        /// Looks the model up through the storage unit's ModelManager at aYear + GroupString + "/"
        /// + HardCodedFormId, with aYear defaulting to "/root/years[1]/". Unlike GetSummaryModel
        /// the address is not lowercased here, so its case must match as built.
        /// </summary>
        public static MvModelUnit.TMd GetSummaryReviewModel(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [DefaultParameterValue("/root/years[1]/")] string aYear)
        {
            return ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(string.Concat(
                aYear, Self.GroupString(), "/", Self.HardCodedFormId()));
        }

        /// <summary>
        /// Returns a caption/value box for the "summation-last-year" string. The caption comes from
        /// the frame's summation label plus ":", and the value stays "" when no summary model
        /// exists.
        /// </summary>
        public static ReTypes.TCaptionValueBox GetSummationLastYear(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            ReTypes.TCaptionValueBox Result;
            MvModelUnit.TMd aMd;
            ReTypes.TCaptionValueBox Result_1;
            Result = null;
            Result = new ReTypes.TCaptionValueBox();
            // The caption is taken from a static frame method, so no frame instance is needed
            // here.
            Result.Caption = string.Concat(
                MvSummaryReviewViewUnit.TMvSummaryReviewFrame.GetSummationLabelCaption(MvSummaryReviewViewUnit.TMvSummaryReviewFrame.lm.bso), ":");
            // Empty default so the box is still usable when no summary model is found.
            Result.StrValue = "";
            // Always reads the summary model of "/root/years[1]/" with form id "Summary Review",
            // whatever the storage unit holds for other years.
            aMd = GetSummaryModel(TMvSummaryReviewModel.ll.bsn, AppStorageUnit, "/root/years[1]/", "Summary Review");
            if (aMd != null)
            {
                string aString;
                // Assumes "summation-last-year" exists under the summary model and is a TStrMd;
                // the value is copied as stored, without trimming.
                aString = ((MvModelUnit.TStrMd)aMd.GetModelWithAddress("summation-last-year")).Value;
                Result.StrValue = aString;
            }
            Result_1 = Result;
            return Result_1;
        }

        /// <summary>
        /// Same pattern as GetSummationLastYear for "minutes-last-year", captioned from the frame's
        /// minutes label plus ":".
        /// </summary>
        public static ReTypes.TCaptionValueBox GetMinutesLastYear(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            ReTypes.TCaptionValueBox Result;
            MvModelUnit.TMd aMd;
            ReTypes.TCaptionValueBox Result_1;
            Result = null;
            Result = new ReTypes.TCaptionValueBox();
            Result.StrValue = "";
            Result.Caption = string.Concat(
                MvSummaryReviewViewUnit.TMvSummaryReviewFrame.GetMinutesLastYearLabelCaption(MvSummaryReviewViewUnit.TMvSummaryReviewFrame.lm.bso), ":");
            aMd = GetSummaryModel(TMvSummaryReviewModel.ll.bsn, AppStorageUnit, "/root/years[1]/", "Summary Review");
            if (aMd != null)
            {
                string aString;
                aString = ((MvModelUnit.TStrMd)aMd.GetModelWithAddress("minutes-last-year")).Value;
                Result.StrValue = aString;
            }
            Result_1 = Result;
            return Result_1;
        }

        /// <summary>
        /// Same pattern for "update-last-year", but with a fixed caption string instead of one
        /// taken from the frame.
        /// </summary>
        public static ReTypes.TCaptionValueBox GetUpdateLastYear(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            ReTypes.TCaptionValueBox Result;
            MvModelUnit.TMd aMd;
            ReTypes.TCaptionValueBox Result_1;
            Result = null;
            Result = new ReTypes.TCaptionValueBox();
            Result.StrValue = "";
            Result.Caption = "Uppdatering av bedömning av intern kontroll:";
            aMd = GetSummaryModel(TMvSummaryReviewModel.ll.bsn, AppStorageUnit, "/root/years[1]/", "Summary Review");
            if (aMd != null)
            {
                string aString;
                aString = ((MvModelUnit.TStrMd)aMd.GetModelWithAddress("update-last-year")).Value;
                Result.StrValue = aString;
            }
            Result_1 = Result;
            return Result_1;
        }

        /// <summary>
        /// Same pattern for "conclusion-last-year" with a fixed caption.
        /// </summary>
        public static ReTypes.TCaptionValueBox GetConclusionLastYear(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            ReTypes.TCaptionValueBox Result;
            MvModelUnit.TMd aMd;
            ReTypes.TCaptionValueBox Result_1;
            Result = null;
            Result = new ReTypes.TCaptionValueBox();
            Result.StrValue = "";
            Result.Caption = "Slutsats av revisionen:";
            aMd = GetSummaryModel(TMvSummaryReviewModel.ll.bsn, AppStorageUnit, "/root/years[1]/", "Summary Review");
            if (aMd != null)
            {
                string aString;
                aString = ((MvModelUnit.TStrMd)aMd.GetModelWithAddress("conclusion-last-year")).Value;
                Result.StrValue = aString;
            }
            Result_1 = Result;
            return Result_1;
        }

        /// <summary>
        /// Same pattern for "meeting-notes-last-year" with a fixed caption.
        /// </summary>
        public static ReTypes.TCaptionValueBox GetMeetingNotesLastYear(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            ReTypes.TCaptionValueBox Result;
            MvModelUnit.TMd aMd;
            ReTypes.TCaptionValueBox Result_1;
            Result = null;
            Result = new ReTypes.TCaptionValueBox();
            Result.StrValue = "";
            Result.Caption = "Noteringar från teammöte, inkl ev oenigheter och konsultationer (internt):";
            aMd = GetSummaryModel(TMvSummaryReviewModel.ll.bsn, AppStorageUnit, "/root/years[1]/", "Summary Review");
            if (aMd != null)
            {
                string aString;
                aString = ((MvModelUnit.TStrMd)aMd.GetModelWithAddress("meeting-notes-last-year")).Value;
                Result.StrValue = aString;
            }
            Result_1 = Result;
            return Result_1;
        }

        /// <summary>
        /// Same pattern for "summary-last-year" with a fixed caption.
        /// </summary>
        public static ReTypes.TCaptionValueBox GetSummaryMemoLastYear(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            ReTypes.TCaptionValueBox Result;
            MvModelUnit.TMd aMd;
            ReTypes.TCaptionValueBox Result_1;
            Result = null;
            Result = new ReTypes.TCaptionValueBox();
            Result.StrValue = "";
            Result.Caption = "Summering av fel:";
            aMd = GetSummaryModel(TMvSummaryReviewModel.ll.bsn, AppStorageUnit, "/root/years[1]/", "Summary Review");
            if (aMd != null)
            {
                string aString;
                aString = ((MvModelUnit.TStrMd)aMd.GetModelWithAddress("summary-last-year")).Value;
                Result.StrValue = aString;
            }
            Result_1 = Result;
            return Result_1;
        }

        /// <summary>
        /// Same pattern for "conclusionofrisk-memo-last-year", captioned from the frame's
        /// conclusion-of-risk label plus ":".
        /// </summary>
        public static ReTypes.TCaptionValueBox GetConclusionOfRiskMemoLastYear(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            ReTypes.TCaptionValueBox Result;
            MvModelUnit.TMd aMd;
            ReTypes.TCaptionValueBox Result_1;
            Result = null;
            Result = new ReTypes.TCaptionValueBox();
            Result.Caption = string.Concat(
                MvSummaryReviewViewUnit.TMvSummaryReviewFrame.GetConclusionOfRiskLabelCaption(MvSummaryReviewViewUnit.TMvSummaryReviewFrame.lm.bso), ":");
            Result.StrValue = "";
            aMd = GetSummaryModel(TMvSummaryReviewModel.ll.bsn, AppStorageUnit, "/root/years[1]/", "Summary Review");
            if (aMd != null)
            {
                string aString;
                aString = ((MvModelUnit.TStrMd)aMd.GetModelWithAddress("conclusionofrisk-memo-last-year")).Value;
                Result.StrValue = aString;
            }
            Result_1 = Result;
            return Result_1;
        }

        /// <summary>
        /// Clears RichEdit and writes, for each post in the audit post list that has steps marked
        /// SpecialRisk, the post's visual name in bold followed by the headers of those steps, one
        /// per line. Posts are visited in list order, and posts with no such steps write nothing.
        /// </summary>
        public static void GetWhenList_SR(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TRichEdit RichEdit, int FontSize, bool WritePostConnections, bool WriteAccountClaim)
        {
            RichEdit.Clear();
            // Converts points to a negative pixel height at the screen's resolution. For example
            // FontSize 10 at 96 pixels per inch gives 960 / 72 = 13.33, rounded to 13, so Height
            // is -13.
            RichEdit.Font.Height = (int)(-(long)Math.Round((double)(Borland.Vcl.Units.Forms.Screen.PixelsPerInch * FontSize) / 72));
            int i, k;
            MvAuditStepModelsUnit.TStepMd aStepMd;
            MvModelUnit.TMd aMd;
            string aPostId;
            bool First;
            TList aList;
            TList aExtraList;
            int j;
            bool Written;
            // Written tracks whether any post heading has been output yet, so blank separator
            // lines go only between posts and never before the first.
            Written = false;
            aMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AppStorageUnit, 1);
            for (j = 0; j < aMd.ModelCount(); j++)
            {
                // First is reset per post so each post's heading is written once, just before its
                // first special-risk step.
                First = false;
                aPostId = aMd.GetModel(j).Id;
                aList = new TList();
                // Both lists are created per post and freed in the finally block before the next
                // post is visited.
                aExtraList = new TObjectList();
                try
                {
                    GetStepModelList(Self, AppStorageUnit, aPostId, aList, aExtraList);
                    for (i = 0; i < aList.Count; i++)
                    {
                        aStepMd = (MvAuditStepModelsUnit.TStepMd)aList[i];
                        for (k = 0; k < aStepMd.WhenListCount(); k++)
                            if (aStepMd[k].SpecialRisk)
                            {
                                // The heading is emitted lazily, only when the first special-risk
                                // step of this post is found.
                                if (!First)
                                {
                                    // Two empty lines separate this post's heading from the
                                    // previous post's block.
                                    if (Written)
                                    {
                                        RichEdit.Lines.Add("");
                                        RichEdit.Lines.Add("");
                                    }
                                    Written = true;
                                    // Bold is set on the selection attributes before SelText so
                                    // only the heading is inserted in bold.
                                    RichEdit.SelAttributes.Style = TFontStyles.fsBold;
                                    RichEdit.SelText = CompDataUnit.TAccountConnections.GetVisualPostAndName(AppStorageUnit, aPostId);
                                    First = true;
                                }
                                // An empty style resets bold for the step headers that follow.
                                RichEdit.SelAttributes.Style = new TFontStyles();
                                // Adding an empty line moves to a new line before the header is
                                // inserted at the selection.
                                RichEdit.Lines.Add("");
                                // A step with several SpecialRisk entries in its when-list writes
                                // its header once for each such entry.
                                RichEdit.SelText = aStepMd.Header;
                            }
                    }
                }
                finally
                {
                    // The lists are freed even when GetStepModelList or the loop throws.
                    aList.Free();
                    aExtraList.Free();
                }
            }
        }

        /// <summary>
        /// True when any step of any post in the audit post list has a when-list entry with
        /// SpecialRisk; false when none does or the post list is missing.
        /// </summary>
        public static bool Exist_WhenList_SR(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            bool Result;
            int i, k;
            MvAuditStepModelsUnit.TStepMd aStepMd;
            MvModelUnit.TMd aMd;
            string aPostId;
            TList aList;
            TList aExtraList;
            int j;
            Result = false;
            aMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AppStorageUnit, 1);
            // A missing post list yields false instead of walking an empty model.
            if (aMd != null)
                for (j = 0; j < aMd.ModelCount(); j++)
                {
                    aPostId = aMd.GetModel(j).Id;
                    aList = new TList();
                    aExtraList = new TObjectList();
                    try
                    {
                        GetStepModelList(Self, AppStorageUnit, aPostId, aList, aExtraList);
                        for (i = 0; i < aList.Count; i++)
                        {
                            aStepMd = (MvAuditStepModelsUnit.TStepMd)aList[i];
                            for (k = 0; k < aStepMd.WhenListCount(); k++)
                                if (aStepMd[k].SpecialRisk)
                                {
                                    // Returning from inside try still runs the finally block, so
                                    // the lists of the current post are freed before the method
                                    // exits.
                                    Result = true;
                                    return Result;
                                }
                        }
                    }
                    finally
                    {
                        aList.Free();
                        aExtraList.Free();
                    }
                }

            return Result;
        }

        /// <summary>
        /// Fills StringList with the same content as GetWhenList_SR as plain lines, "** " plus the
        /// post name, then the step headers. A null list is left alone, and an existing list is
        /// cleared first.
        /// </summary>
        public static void GetWhenList_SR_StrList(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TStringList StringList, bool WritePostConnections, bool WriteAccountClaim)
        {
            if (StringList != null)
            {
                StringList.Clear();
                int i, k;
                MvAuditStepModelsUnit.TStepMd aStepMd;
                MvModelUnit.TMd aMd;
                string aPostId;
                bool First;
                TList aList;
                TList aExtraList;
                int j;
                aMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AppStorageUnit, 1);
                for (j = 0; j < aMd.ModelCount(); j++)
                {
                    First = false;
                    aPostId = aMd.GetModel(j).Id;
                    aList = new TList();
                    aExtraList = new TObjectList();
                    try
                    {
                        GetStepModelList(Self, AppStorageUnit, aPostId, aList, aExtraList);
                        for (i = 0; i < aList.Count; i++)
                        {
                            aStepMd = (MvAuditStepModelsUnit.TStepMd)aList[i];
                            for (k = 0; k < aStepMd.WhenListCount(); k++)
                                if (aStepMd[k].SpecialRisk)
                                {
                                    if (!First)
                                    {
                                        // The "** " prefix marks post headings so a reader of the
                                        // flat list can tell them from step headers.
                                        StringList.Add(string.Concat(
                                            "** ", CompDataUnit.TAccountConnections.GetVisualPostAndName(AppStorageUnit, aPostId)));
                                        First = true;
                                    }
                                    // As in the rich-edit version, a header repeats once per
                                    // SpecialRisk entry of the step.
                                    StringList.Add(aStepMd.Header);
                                }
                        }
                    }
                    finally
                    {
                        aList.Free();
                        aExtraList.Free();
                    }
                }
            }
        }

        /// <summary>
        /// Fills List with the audit steps of the post whose Id is PostId, using the scAll choice,
        /// no PU reference and the non-extra path. With these arguments every step that the post's
        /// filter keeps lands in List and nothing is added to ExtraList.
        /// </summary>
        public static void GetStepModelList(TMvSummaryReviewModel.ll Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string PostId, TList List, TList ExtraList)
        {
            TStepListContext aContext;
            // All three fields are assigned before use, which makes the local struct definitely
            // assigned for the ref call.
            aContext.ExtraList = ExtraList;
            aContext.List = List;
            aContext.AppStorageUnit = AppStorageUnit;
            AddStepsOfPost(ref aContext, TStepChoice.scAll, MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(aContext.AppStorageUnit, PostId, 1), "", false);
        }

        /// <summary>
        /// Creates the model for a navigation item; all setup is done by the base constructor.
        /// </summary>
        public TMvSummaryReviewModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }

        /// <summary>
        /// Creates the model from an XML element, passing the file version and load option to the
        /// base constructor.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvSummaryReviewModel(IXMLNode ModelElement, string FileVersion, [In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa LoadOption = 0) : base(ModelElement, FileVersion, LoadOption)
        {
        }

        /// <summary>
        /// Selects which kind of step to collect; each value is a bit position in TStepChoices, so
        /// 1 &lt;&lt; value gives the matching flag.
        /// </summary>
        internal enum TStepChoice : byte
        {
            scAll = 0,
            scRR = 1,
            scFR = 2,
            scPU = 3,
        }

        /// <summary>
        /// Flags a step qualifies for. scAll is always set, and scPU is added when the PU reference
        /// matches; for example a match gives 0x1 | 0x8 = 0x9.
        /// </summary>
        [Flags]
        internal enum TStepChoices : byte
        {
            scAll = 0x1,
            scRR = 0x2,
            scFR = 0x4,
            scPU = 0x8,
        }

        /// <summary>
        /// Bundles the storage unit and the two target lists so AddStepsOfPost takes one ref
        /// parameter instead of three; ref also avoids copying the struct.
        /// </summary>
        private struct TStepListContext
        {
            public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit;
            public TList List;
            public TList ExtraList;
        }

        /// <summary>
        /// Walks the step list under aPostMd and adds each step that passes both the post's filter
        /// and the chosen flag test, either to List or, when aExtraStep is true, to ExtraList
        /// wrapped in a TExtraStepsObj with the post Id. When no step list exists under the post
        /// nothing is added.
        /// </summary>
        private static void AddStepsOfPost(ref TStepListContext aContext, TMvSummaryReviewModel.TStepChoice aChoice, MvAuditStepModelsUnit.TPostMd aPostMd, string aPURef, bool aExtraStep)
        {
            MvAuditStepModelsUnit.TStepMd aStepMd;
            TStepChoices aChoices;
            int j;
            MvModelUnit.TMd aMd;
            // aPostMd must not be null, because its Id is read here before any check.
            aMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(aContext.AppStorageUnit, aPostMd.Id, 1);
            if (aMd != null)
            {
                for (j = 0; j < aMd.ModelCount(); j++)
                {
                    aStepMd = (MvAuditStepModelsUnit.TStepMd)aMd.GetModel(j);
                    // Every step starts with scAll, so a choice of scAll accepts every step the
                    // post filter keeps.
                    aChoices = TStepChoices.scAll;
                    // Adds scPU when aPURef is found among the step's PostTypeRefs.
                    if (MvAuditStepModelsUnit.TAuditStepHandler.ExistInList(MvAuditStepModelsUnit.TAuditStepHandler.hk.boq, aPURef, aStepMd.PostTypeRefs))
                        aChoices |= TStepChoices.scPU;
                    // Both tests must pass. For example aChoice scPU gives the mask 1 << 3 = 8, so
                    // only steps whose flags include scPU are added, while scAll gives mask 1 and
                    // accepts all of them.
                    if (aPostMd.KeepAuditStepFilter(aStepMd))
                        if (((int)aChoices & (1 << (int)aChoice)) != 0)
                            if (aExtraStep)
                                aContext.ExtraList.Add(new TExtraStepsObj(aPostMd.Id, aStepMd));
                            else
                                aContext.List.Add(aStepMd);
                }
            }
        }
    }
}
