/*
 * Models the head page of the start and planning meeting. PageFactory fills it with top-panel help
 * text and signature models, a description memo, and three flags that choose whether the memo goes
 * to the PM conclusion, the letter or the modified output. GetHasData, GenerateReport and
 * AddOwnReportData all read the memo by its descriptiontext-memo address. Both report paths build
 * a TMvStartplanningheadFrame only to take Label1's caption as the section title, freeing it in a
 * finally block. Static lookups find the model in storage under a lower-cased address made of
 * year, group string and form id.
 */
namespace MvStartPlanningHeadUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// TMvStartPlanningHeadModel 
    /// Huvudslagsidan för Start- och planeringsmötet
    /// </summary>
    [TUnitName("MvStartPlanningHeadUnit")]
    public partial class TMvStartPlanningHeadModel : AuditFormMdUnit.TAuditFormMd
    {
        /// <summary>
        /// Set in PageFactory before being handed to the top panel, and null until PageFactory
        /// runs.
        /// </summary>
        internal string aHelpText;

        /// <summary>
        /// Virtual, so a subclass can return false to stop being treated as a head page.
        /// </summary>
        public virtual bool IsHeadDoc()
        {
            return true;
        }

        /// <summary>
        /// TMvStartPlanningHeadModel.PageFactory(ItemMd: MvNavigationTreeUnit.TMvFormItemMd;
        /// [In] FormCaption: string)
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            AuditStorageUnit.TAuditStorageUnit App;

            // The storage is cast to TAuditStorageUnit, so a non-null storage of another type
            // throws InvalidCastException.
            App = (AuditStorageUnit.TAuditStorageUnit)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
            // The help text is the customer override message for the item's GuideTextNumber. It is
            // kept in aHelpText and also shown in the top panel.
            aHelpText = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, aHelpText);
            // The signature models start with empty sign and position and a zero TDateTime.
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);

            /* Fält med kommentarer */
            AddModel(new MvModelUnit.TStrMd("descriptiontext-memo", ""), true); // Kommentarfält text
            // The three flags start false and are listed in the same order, PM, letter, modified,
            // in which GenerateReport tries them and AddOwnReportData passes them.
            AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
            AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
            AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);

        }

        /// <summary>
        /// TMvStartPlanningHeadModel.GetHasData([Ref] AppStorageUnit: BaseAppStorageUnit.TBaseAppStorageUnit): boolean
        /// </summary>
        public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd fieldModel;
            fieldModel = this.GetModelWithAddress("descriptiontext-memo");
            // The null check makes a model lacking the memo report no data instead of throwing.
            // Otherwise, the result is false when the System helper, given the trimmed memo text
            // and an empty string, returns 0.
            return (fieldModel != null && !(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)fieldModel).Value), "") == 0));
        }

        /// <summary>
        /// TMvStartPlanningHeadModel.GenerateReport(Settings: AuditReportGeneratorUnit.TReportGeneratorSettings)
        /// : AuditReportGeneratorUnit.TReportGeneratorData
        /// </summary>
        public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings
            Settings)
        {
            MvStartPlanningeHeadFrameUnit.TMvStartplanningheadFrame frame;
            AuditReportGeneratorUnit.TReportGeneratorData rgd; // local result

            // rgd is created before the frame and never reassigned, so a normal return always
            // yields a non-null object, possibly without comments.
            rgd = new AuditReportGeneratorUnit.TReportGeneratorData();

            frame = new MvStartPlanningeHeadFrameUnit.TMvStartplanningheadFrame(null);
            try
            {
                if (frame != null)
                {
                    // Lägg till titel
                    string title = frame.Label1.Caption;

                    // Lägg till kommentar för ÅL, LR och ÄÅ.
                    if (!rgd.AddComment(title, this, "descriptiontext-memo", "add-to-pm-conclusion",
                                                  ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM)
                                                  != 0))
                    )
                    {
                        // Each later target is tried only when the previous AddComment call
                        // returned false, so the chain runs PM, then letter to board, then
                        // modified. For example, with only rgsToModified set, the first two calls
                        // receive false as their last argument and the third receives true.
                        if (!rgd.AddComment(title, this, "descriptiontext-memo", "add-to-letter-conclusion",
                                                      ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard)
                                                      != 0))
                        )
                        {
                            rgd.AddComment(title, this, "descriptiontext-memo", "add-to-modified-conclusion",
                                                      ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified)
                                                      != 0));
                        }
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
        /// TMvStartPlanningHeadModel.AddOwnReportData(TreeMd: MvNavigationTreeUnit.TItemMd;
        /// [Ref] ReportOptions: ReTypes.TOwnReportOptions;
        /// [Ref] ReportPage: PrintOwnReportUnit.TOwnReportPage)
        /// </summary>
        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd
            TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
            MvStartPlanningeHeadFrameUnit.TMvStartplanningheadFrame frame;
            frame = new MvStartPlanningeHeadFrameUnit.TMvStartplanningheadFrame(null);
            try
            {
                if (frame != null)
                {
                    // Lägg till titel
                    string title = frame.Label1.Caption;
                    // All three flag addresses go to AddNoteCb3 in one call, with ncNotes and
                    // ReportOptions.Options, rather than as the one-at-a-time chain used in
                    // GenerateReport.
                    ReportPage.AddNoteCb3(title, this, "descriptiontext-memo",
                        new string[]{ "add-to-pm-conclusion", "add-to-letter-conclusion","add-to-modified-conclusion" },
                        ReTypes.TReportIncludeNCOption.ncNotes,ReportOptions.Options
                    ); // comment text and comment checkbox
                }
            }
            finally
            {
                Borland.Delphi.TObjectHelper.Free(frame);
            }
        }

        /// <summary>
        /// TMvStartPlanningHeadModel.GetStartPlanningModel(AppStorageUnit: BaseAppStorageUnit.TBaseAppStorageUnit;
        /// [Ref] aYear: string;
        /// [Ref] FormId: string) : TMvStartPlanningHeadModel
        /// </summary>
        [TMethod(4u)]
        public static TMvStartPlanningHeadModel GetStartPlanningModel(TMvStartPlanningHeadModel.qp Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string FormId)
        {
            // The address is year, the group string from qp.bxn, a slash and FormId, all
            // lower-cased. If the group string were "g", year "A" and FormId "F2" would give
            // "ag/f2". A null from GetModel stays null through the cast.
            return (TMvStartPlanningHeadModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(string.Concat(aYear , TMvStartPlanningHeadModel.qp.bxn.GroupString() , "/" , FormId )));
        }

        /// <summary>
        /// TMvStartPlanningHeadModel.GetStartPlanningModel([Ref] ItemMd: MvNavigationTreeUnit.TMvFormItemMd)
        /// : TMvStartPlanningHeadModel
        /// </summary>
        [TMethod(4u)]
        public static TMvStartPlanningHeadModel GetStartPlanningModel(TMvStartPlanningHeadModel.qp Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
        {
            // Takes storage, year string and form id from the navigation item and delegates to the
            // string overload.
            return GetStartPlanningModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
        }

        static TMvStartPlanningHeadModel()
        {
            // Forces the static initializer of the MvStartPlanningHeadUnit unit class to run
            // before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(MvStartPlanningHeadUnit.Units.MvStartPlanningHeadUnit).TypeHandle);
        }

        public TMvStartPlanningHeadModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }

        /// <summary>
        /// Rebuilds the model from XML, passing FileVersion and Initialize, which defaults to
        /// Created, to the base unchanged.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvStartPlanningHeadModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.Created)]
            MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Initialize) : base(ModelElement, FileVersion, Initialize)
        {
        }
    }
}
