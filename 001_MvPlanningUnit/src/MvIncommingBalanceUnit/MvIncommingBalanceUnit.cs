/*
 * Defines the form data of TMvIncommingBalanceModel and how its text reaches the two report paths.
 * PageFactory creates the top-panel sign-off models and the form's string and flag models.
 * GetHasData, GenerateReport and AddOwnReportData then read those same models by address. Reports
 * are produced only for the form whose Id matches the hard-coded form id, using label captions
 * taken from a temporary TMvIncommingBalanceFrame. Static GetIncommingModel overloads find a
 * stored model from a year prefix, the group string and a form id.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;

namespace MvIncommingBalanceUnit
{
    namespace Units
    {
        partial class MvIncommingBalanceUnit
        {
        }
    }

    [TUnitName("MvIncommingBalanceUnit")]
    public partial class TMvIncommingBalanceModel : AuditFormMdUnit.TAuditFormMd
    {
        #region unit MvIncommingBalanceUnit
        /// <summary>
        /// Top-panel models come first, with FormCaption and the guide text for
        /// ItemMd.GuideTextNumber, then the form models. caption-label keeps FormCaption, while
        /// both memos and conclusion-last-year start empty.
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            AuditStorageUnit.TAuditStorageUnit AppStorageUnit = (AuditStorageUnit.TAuditStorageUnit)
                MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
            string GuideText = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);

            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, GuideText);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0));
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0), false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0), false);

            AddModel(
                new MvModelUnit.TStrMd("caption-label", FormCaption), true);
            AddModel(
                new MvModelUnit.TStrMd("description-memo", ""), true);
            AddModel(
                new MvModelUnit.TStrMd("conclusion-memo", ""), true);
            AddModel(
                new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
            // The three note flags use the overload that takes a string, and the three description
            // flags use (false, true). The report code pairs the note flags with description-memo
            // and the description flags with conclusion-memo.
            AddModel(
                new MvModelUnit.TBoolMd("add-to-pm-note", ""), true);
            AddModel(
                new MvModelUnit.TBoolMd("add-to-letter-note", ""), true);
            AddModel(
                new MvModelUnit.TBoolMd("add-to-modified-note", ""), true);
            AddModel(
                new MvModelUnit.TBoolMd("add-description-to-pm", false, true), true);
            AddModel(
                new MvModelUnit.TBoolMd("add-to-letter-description", false, true), true);
            AddModel(
                new MvModelUnit.TBoolMd("add-to-modified-description", false, true), true);
        }

        public TMvIncommingBalanceModel GetIncommingModel() => this;

        /// <summary>
        /// True when description-memo or conclusion-memo holds non-blank text after Trim. The
        /// second block keeps a true result, and a missing model counts as empty. Example:
        /// description-memo "a" and conclusion-memo "" give true.
        /// </summary>
        public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd Md;
            bool Result = false;

            Md = base.GetModelWithAddress("description-memo");
            {
                int JoinTmp = 0;
                if (!Result && (Md == null || string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(Md)).Value))))
                    JoinTmp = 0;
                else
                    JoinTmp = 1;
                Result = JoinTmp != 0;
            }

            Md = base.GetModelWithAddress("conclusion-memo");
            {
                int JoinTmp = 0;
                if (!Result && (Md == null || string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(Md)).Value))))
                    JoinTmp = 0;
                else
                    JoinTmp = 1;
                Result = JoinTmp != 0;
            }
            return Result;
        }

        /// <summary>
        /// Only the form with the hard-coded id produces comments; any other form gets an empty
        /// TReportGeneratorData. Label1's caption heads the description-memo comment and Label2's
        /// heads the conclusion-memo one.
        /// </summary>
        public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
        {
            AuditReportGeneratorUnit.TReportGeneratorData Result = new AuditReportGeneratorUnit.TReportGeneratorData();
            if (base.Id == TMvIncommingBalanceModel.rq.byo.HardCodedFormId())
            {
                var Frame = new MvIncommingBalanceViewUnit.
                    TMvIncommingBalanceFrame(null);
                try
                {
                    if (Frame != null)
                    {
                        string Caption = Frame.Label1.Caption;
                        // The flags are tried in the order PM, letter-to-board, modified. Because
                        // && short-circuits, each later AddComment runs only when every earlier
                        // one returned false. Example: if the PM call returns true, neither of the
                        // other calls is made.
                        if (!Result.AddComment(Caption,
                                this, "description-memo", "add-to-pm-note",
                            (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(Caption,
                                this, "description-memo", "add-to-letter-note",
                            (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                            Result.AddComment(Caption,
                                this, "description-memo", "add-to-modified-note",
                                (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
                        Caption = Frame.Label2.Caption;
                        // Same chain for the conclusion memo, using the description flags.
                        if (!Result.AddComment(Caption,
                                this, "conclusion-memo", "add-description-to-pm",
                            (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(Caption,
                                this, "conclusion-memo", "add-to-letter-description",
                            (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                            Result.AddComment(Caption,
                                this, "conclusion-memo", "add-to-modified-description",
                                (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
                    }
                }
                finally
                {
                    // The frame exists only to supply captions, and it is freed even if an
                    // AddComment call throws.
                    Borland.Delphi.TObjectHelper.Free(Frame);
                }
            }
            return Result;
        }

        /// <summary>
        /// Mirrors GenerateReport for the own-report page. Each memo gets one AddNoteCb3 call with
        /// all three of its flags: the description under the notes section, the conclusion under
        /// the conclusion section. Other forms add nothing.
        /// </summary>
        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
            if (base.Id == TMvIncommingBalanceModel.rq.byo.HardCodedFormId())
            {
                var Frame = new MvIncommingBalanceViewUnit.
                    TMvIncommingBalanceFrame(null);
                try
                {
                    if (Frame != null)
                    {
                        string Caption = Frame.Label1.Caption;
                        ReportPage.AddNoteCb3(Caption, this, "description-memo", new string[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note" },
                        ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                        Caption = Frame.Label2.Caption;
                        ReportPage.AddNoteCb3(Caption, this, "conclusion-memo", new string[] { "add-description-to-pm", "add-to-letter-description", "add-to-modified-description" },
                        ReTypes.TReportIncludeNCOption.ncConclusion, ReportOptions.Options);
                    }
                }
                finally
                {
                    Borland.Delphi.TObjectHelper.Free(Frame);
                }
            }
        }

        /// <summary>
        /// The address is aYear, the group string, "/" and FormId, lower-cased. The view passes
        /// "/root/years[1]/" as aYear, which gives "/root/years[1]/" + group + "/" + id, all in
        /// lower case. A model of another type at that address makes the cast throw.
        /// </summary>
        [TMethod(0x4)] public static TMvIncommingBalanceModel GetIncommingModel(TMvIncommingBalanceModel.rq Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string FormId) =>
            (TMvIncommingBalanceModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils
                .AnsiLowerCase(aYear + TMvIncommingBalanceModel.rq.byo.GroupString() + "/" + FormId));

        /// <summary>
        /// Takes the storage unit, year prefix and form id from the navigation item and defers to
        /// the overload above.
        /// </summary>
        [TMethod(0x4)] public static TMvIncommingBalanceModel GetIncommingModel(TMvIncommingBalanceModel.rq Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd) => GetIncommingModel(
            Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);

        /// <summary>
        /// Runs the unit class's static constructor before this type is first used.
        /// </summary>
        static TMvIncommingBalanceModel() => RuntimeHelpers.RunClassConstructor(typeof(MvIncommingBalanceUnit.Units.MvIncommingBalanceUnit).TypeHandle);
        #endregion
        #region constructors

        /// <summary>
        /// Creates the model for a navigation-tree form item; set-up is left to the base class.
        /// </summary>
        public TMvIncommingBalanceModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) :
                    base(ItemMd)
        {
        }


        /// <summary>
        /// CreateXml constructor: rebuilds the model from an XML element and file version via the
        /// base class.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvIncommingBalanceModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) :
                    base(ModelElement, FileVersion, a)
        {
        }


        #endregion
    }

}
