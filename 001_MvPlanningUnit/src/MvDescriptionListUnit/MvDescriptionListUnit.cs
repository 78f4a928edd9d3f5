/*
 * Builds the description-list audit form model and its report output. PageFactory fills the form
 * with top-panel help text, signature models and a description memo. A summary-judgement subclass
 * adds note text, report-inclusion flags and a yes/no grid row. Both report paths read the memos
 * by address, and they create a TMvDescriptionListFrame only to read its label captions as section
 * titles, freeing it in a finally block. Static lookups find the model in storage under a
 * lower-cased address built from year, group and form id. SetSignAndDate pushes an approved-by
 * signature into each child of the year's description-list model that already has one.
 */
namespace MvDescriptionListUnit
{
    using AuditReportGeneratorUnit;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using AuditStorageUnit;
    using BaseAppStorageUnit;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using CustMsgUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using MvUtilsUnit;
    using MvViewUnit;
    using ReTypes;
    using StructuredInfoUnit;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TAI_SummaryJudgement
    /// </summary>
    [TUnitName("MvDescriptionListUnit")]
    public partial class TAI_SummaryJudgement : TMvDescriptionListModel
    {
        /// <summary>
        /// Runs the base PageFactory first, so the basic top panel, description memo and signature
        /// models exist before this override adds to them. It then adds the six report-inclusion
        /// flags and the note memo that GenerateReport and AddOwnReportData read by address. Last,
        /// it appends a yes/no grid row asking whether the engagement can be kept or accepted.
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            AuditStorageUnit.TAuditStorageUnit App;
            // The storage is cast to TAuditStorageUnit, and YNGridListFactory casts it the same
            // way to read LocalLanguage. A non-null storage of another type therefore throws
            // InvalidCastException.
            App = (AuditStorageUnit.TAuditStorageUnit)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
            base.PageFactory(ItemMd, FormCaption);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
            // All six flags start false. The -pm and -letter flags are the ones GenerateReport
            // passes to AddComment, while AddOwnReportData passes all three of each set to
            // AddNoteCb3.
            this.AddModel(new MvModelUnit.TBoolMd("add-description-to-pm", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-description-to-letter", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-description-to-modified", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-note-to-pm", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-note-to-letter", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-note-to-modified", false, true), true);
            // The note memo is read under this address by both report paths, using the Label5
            // caption as its title.
            this.AddModel(new MvModelUnit.TStrMd("notetext-memo", ""), true); // Kommentarfält text

            // DefaultValue is passed as true, so YNGridListFactory writes true into the new row's
            // YNchkbox cell whatever the local language.
            YNGridListFactory(
                App,
                this,
                "bottomlist-endless",
                "Kan uppdraget behållas/accepteras?",
                true
            );
        }

        /// <summary>
        /// TAI_SummaryJudgement.IsSummary(): boolean
        /// </summary>
        public override bool IsSummary()
        {
            // The base class returns false, so only this subclass reports itself as the summary
            // form.
            return true;
        }

        static TAI_SummaryJudgement()
        {
            // Forces the static initializer of the MvDescriptionListUnit unit class to run before
            // this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);
        }

        public TAI_SummaryJudgement(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }

        /// <summary>
        /// Rebuilds the model from a stored XML element. FileVersion and Initialize, which defaults
        /// to the Created member of the TMd enum, are passed to the base unchanged.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TAI_SummaryJudgement(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.Created)]
            MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Initialize) : base(ModelElement, FileVersion, Initialize)
        {
        }
    }

    /// <summary>
    /// TMvDescriptionListModel
    /// Beskrivning av uppdraget
    /// </summary>
    [TUnitName("MvDescriptionListUnit")]
    public partial class TMvDescriptionListModel : AuditFormMdUnit.TAuditFormMd
    {
        /// <summary>
        /// TMvDescriptionListModel.PageFactory(ItemMd: MvNavigationTreeUnit.TMvFormItemMd;
        /// [In] FormCaption: string)
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            AuditStorageUnit.TAuditStorageUnit App;
            App = (AuditStorageUnit.TAuditStorageUnit)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
            // The top-panel help text is the customer override message for the item's
            // GuideTextNumber.
            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber));
            // GetHasData, GenerateReport and AddOwnReportData all look this model up by the same
            // address, so the string must match in every place.
            this.AddModel(new MvModelUnit.TStrMd("descriptiontext-memo", ""), true); // Kommentarfält text

            // The approved-by, client-responsible and audit-responsible signature models start
            // with empty sign and position and a zero TDateTime.
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
        }

        /// <summary>
        /// TMvDescriptionListModel.GetDescriptionListModel(): TMvDescriptionListModel
        /// </summary>
        public TMvDescriptionListModel GetDescriptionListModel()
        {
            return this;
        }

        [TMethod(4u)]
        public static TMvDescriptionListModel GetDescriptionListModel(TMvDescriptionListModel.qs Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, NjFormActionUnit.TNjFormAction aAction)
        {
            // The address is the year, the literal description-list, a slash and the action's
            // FormID, all lower-cased. For example, year "A" and FormID "F1" give
            // "adescription-list/f1". A null from GetModel stays null through the cast, but a
            // model of another class throws.
            return (TMvDescriptionListModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(string.Concat(aYear , "description-list" , "/" , aAction.FormID )));
        }

        [TMethod(4u)]
        public static TMvDescriptionListModel GetDescriptionListModel(TMvDescriptionListModel.qs Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, [In] string aFormId)
        {
            // Uses the same address shape as the overload above, except that the middle part comes
            // from qs.bxq.GroupString() rather than a literal.
            return (TMvDescriptionListModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(string.Concat(aYear , TMvDescriptionListModel.qs.bxq.GroupString() , "/" , aFormId )));
        }

        [TMethod(4u)]
        public static TMvDescriptionListModel GetDescriptionListModel(TMvDescriptionListModel.qs Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
        {
            // Takes storage, year string and form id from the navigation item and delegates to the
            // string overload.
            return GetDescriptionListModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
        }

        /// <summary>
        /// TMvDescriptionListModel.GetHasData([Ref] AppStorageUnit: BaseAppStorageUnit.TBaseAppStorageUnit)
        /// : boolean
        /// </summary>
        public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            // Returns false when the System helper, given the trimmed memo text and an empty
            // string, returns 0. Only the description memo is checked, not the note memo. The
            // model at this address is cast without a null check, so it must exist, as PageFactory
            // ensures.
            return !(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(this.GetModelWithAddress("descriptiontext-memo"))).Value), "") == 0);
            // Kommentarfält
        }

        /// <summary>
        /// TMvDescriptionListModel.GenerateReport(Settings: AuditReportGeneratorUnit.TReportGeneratorSettings)
        /// : AuditReportGeneratorUnit.TReportGeneratorData
        /// </summary>
        public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings
            Settings)
        {
            AuditReportGeneratorUnit.TReportGeneratorData rgd;
            rgd = null; // no report model
            // The frame is created with no owner and is used only for its label captions as
            // section titles.
            Borland.Vcl.TFrame frame = new MvDescriptionListViewUnit.TMvDescriptionListFrame(null);
            try
            {
                if (frame != null)
                {
                    rgd = new AuditReportGeneratorUnit.TReportGeneratorData();
                    string title = ((MvDescriptionListViewUnit.TMvDescriptionListFrame)frame).TakenOrPlanedCountermeasuresLabel.Caption;
                    // The letter-to-board call is made only when the PM call returns false. For
                    // example, if Settings.Statuses holds only rgsLetterToBoard, the PM call
                    // receives false as its last argument and the letter call receives true.
                    if (!rgd.AddComment(title, this, "descriptiontext-memo", "add-description-to-pm", ((Settings.Statuses
                        & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)
                        ))
                    {
                        rgd.AddComment(title, this, "descriptiontext-memo", "add-description-to-letter", ((Settings.Statuses &
                                   AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0)
                        );
                    }
                    // Repeats the same PM-then-letter choice for the note memo under the Label5
                    // caption. The -modified flags are not used here; only AddOwnReportData passes
                    // them.
                    title = ((MvDescriptionListViewUnit.TMvDescriptionListFrame)frame).Label5.Caption; // Kommentarfält

                    if (!rgd.AddComment(title, this, "notetext-memo", "add-note-to-pm", ((Settings.Statuses
                        & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)
                        ))
                    {
                        rgd.AddComment(title, this, "notetext-memo", "add-note-to-letter", ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard)
                                       != 0));
                    }
                }
            }
            finally
            {
                // Frees the caption frame even when an AddComment call throws.
                Borland.Delphi.TObjectHelper.Free(frame);
            }
            return rgd;
        }

        /// <summary>
        /// TMvDescriptionListModel.AddOwnReportData(TreeMd: MvNavigationTreeUnit.TItemMd;
        /// [Ref] ReportOptions: ReTypes.TOwnReportOptions;
        /// [Ref] ReportPage: PrintOwnReportUnit.TOwnReportPage)
        /// </summary>
        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd
            TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
            Borland.Vcl.TFrame frame = new MvDescriptionListViewUnit.TMvDescriptionListFrame(null);
            try
            {
                if (frame != null)
                {
                    string title = ((MvDescriptionListViewUnit.TMvDescriptionListFrame)(frame)).TakenOrPlanedCountermeasuresLabel.Caption;
                    // Each memo goes to AddNoteCb3 with all three of its flag addresses, ncNotes
                    // and ReportOptions.Options, in PM, letter, modified order.
                    ReportPage.AddNoteCb3(title, this, "descriptiontext-memo", new string[] { "add-description-to-pm", "add-description-to-letter", "add-description-to-modified" },
                                          ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    title = ((MvDescriptionListViewUnit.TMvDescriptionListFrame)(frame)).Label5.Caption; // Kommentarfält

                    ReportPage.AddNoteCb3(title, this, "notetext-memo", new string[] { "add-note-to-pm", "add-note-to-letter", "add-note-to-modified" },
                                          ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
            finally
            {
                Borland.Delphi.TObjectHelper.Free(frame);
            }
        }

        /// <summary>
        /// TMvDescriptionListModel.SetSignAndDate(AppStorageUnit: BaseAppStorageUnit.TBaseAppStorageUnit;
        /// [Ref] aYear: string; [Ref] aSign: string; [Ref] aPosition: string; [Ref] aDate: TDateTime)
        /// </summary>
        [TMethod(4u)]
        public static void SetSignAndDate(TMvDescriptionListModel.qs Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, Borland.Delphi.TDateTime aDate)
        {
            MvModelUnit.TMd model;
            // The year's model is looked up at year plus description-list, with no lower-casing or
            // form id. A missing model makes the call do nothing.
            model = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, string.Concat(aYear , "description-list"));
            if (model != null)
            {
                {
                    // With N children, _stop is N-1. When N is 0, _stop is -1 and the if guard
                    // skips the do-while. Otherwise i runs from 0 to N-1; for example, N=3 visits
                    // 0, 1 and 2 and stops when i reaches 3.
                    int _stop = (model.ModelCount() - 1);
                    int i = 0;
                    if (i <= _stop) do
                    {
                        // Only children that already report approved-by data are updated; the
                        // others are left as they are.
                        if (SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(model.GetModel(i)))
                        {
                            SignatureFrameUnit.TSignatureFrame.UpdateApprovedBy(model.GetModel(i), aSign, aPosition, aDate);
                        }

                        i++;
                    } while (!(i == (_stop + 1)));
                }
            }
        }

        /* Txt to be displayed in Label column */
        public void YNGridListFactory(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd aModel, string GridListAddress, string LabelText, [DefaultParameterValue(false)]
            bool DefaultValue)
        {/* Create a grid with a  labeltext and YES/NO check box */
            // For a local language of DAN or NOR, compared case-insensitively, the default is
            // forced to true whatever the caller passed. AppStorageUnit must be a
            // TAuditStorageUnit for this cast to succeed.
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).LocalLanguage, "DAN") || Borland.Vcl.Units.SysUtils.AnsiSameText(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).LocalLanguage, "NOR"))
            {
                DefaultValue = true;
            }

            // An existing grid at the address is reused, so repeated calls append rows to one
            // grid. Only the first call creates the label and checkbox columns and registers the
            // grid with the storage. Any model already at that address must be a TGridMd.
            MvModelUnit.TGridMd GridList = (MvModelUnit.TGridMd)aModel.GetModelWithAddress(GridListAddress);
            if (GridList == null)
            {
                GridList = new MvModelUnit.TGridMd(GridListAddress);
                GridList.AddModel(new MvModelUnit.TColMd("labeltext-edit", new MvModelUnit.TStrMd("", LabelText)), true);
                GridList.AddModel(new MvModelUnit.TColMd("YNchkbox", new MvModelUnit.TBoolMd("", DefaultValue, true)), true);
                MvUtilsUnit.TMvUtil.AddModel(AppStorageUnit, aModel, GridList);
            }
            GridList.AddRow();
            // The new row is addressed by RowCount() taken after AddRow. If the grid then holds 1
            // row, the label cell is labeltext-edit[1].
            MvModelUnit.TMd colModel = GridList.GetModelWithAddress(string.Concat("labeltext-edit[", Borland.Vcl.Units.SysUtils.IntToStr(GridList.RowCount()), "]"));
            ((MvModelUnit.TStrMd)colModel).Value = LabelText;

            // A true default is written explicitly; a false one leaves the cell as AddRow created
            // it.
            if (DefaultValue)
            {
                colModel = GridList.GetModelWithAddress(string.Concat("YNchkbox[", Borland.Vcl.Units.SysUtils.IntToStr(GridList.RowCount()), "]"));
                ((MvModelUnit.TBoolMd)colModel).Value = DefaultValue;
            }

        }/* Create a grid with a  labeltext and YES/NO check box */

        /// <summary>
        /// TMvDescriptionListModel.IsSummary(): boolean
        /// </summary>
        public virtual bool IsSummary()
        {
            // The base class returns false for all three type tests, and TAI_SummaryJudgement
            // overrides IsSummary to return true.
            return false;
        }

        /// <summary>
        /// TMvDescriptionListModel.IsInternalScrutiny(): boolean
        /// </summary>
        public virtual bool IsInternalScrutiny()
        {
            return false;
        }

        /// <summary>
        /// TMvDescriptionListModel.IsVestedInterest(): boolean
        /// </summary>
        public virtual bool IsVestedInterest()
        {
            return false;
        }

        static TMvDescriptionListModel()
        {
            // Forces the static initializer of the MvDescriptionListUnit unit class to run before
            // this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);
        }

        public TMvDescriptionListModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }

        /// <summary>
        /// Rebuilds the model from XML, passing FileVersion and Initialize, which defaults to
        /// Created, to the base unchanged.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvDescriptionListModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.Created)]
            MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Initialize) : base(ModelElement, FileVersion, Initialize)
        {
        }
    }
}
