/*
 * Builds the data models behind a closing-audit checklist form and its head page, and adds their
 * text to reports. TMvClosingAuditHeadModel fills its page with a description memo, three include
 * flags and the top-panel sign-off models. TMvBaseClosingAuditCheckListModel builds the top panel
 * and, when given a file name, checklist models from that file. TMvClosingAuditCheckListModel
 * holds the shared logic: static lookups that build a lower-cased storage address from a year
 * prefix and form id, a data check over three text fields, and two report paths. Both report paths
 * branch on whether the form's Id equals the head model's hard-coded form id.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;

namespace MvClosingAuditCheckListUnit
{
    namespace Units
    {
        partial class MvClosingAuditCheckListUnit
        {
        }
    }

    [TUnitName("MvClosingAuditCheckListUnit")]
    public partial class TMvClosingAuditHeadModel : TMvBaseClosingAuditCheckListModel
    {
        #region unit MvClosingAuditCheckListUnit
        /// <summary>
        /// Registers the head page's own models and does not call the inherited PageFactory. Each
        /// flag is created with (false, true) and every AddModel call passes true. The top-panel
        /// models follow, with the item caption, the text GetMsg returns for 1342 as guide text,
        /// and empty signer and position values with a zero date.
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            // GetHasData, GenerateReport and AddOwnReportData look these addresses up by string,
            // so a renamed address must be changed in those methods too.
            AddModel(
                new MvModelUnit.TStrMd("descriptiontext-memo", ""), true);
            AddModel(
                new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
            AddModel(
                new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
            AddModel(
                new MvModelUnit.TBoolMd("add-to-modified-description", false, true), true);

            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, ItemMd.Caption, CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, 1342)
            );
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0));
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0), false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0), false);
        }

        /// <summary>
        /// Runs the unit class's static constructor before this type is first used, so unit-level
        /// initialisation always comes first.
        /// </summary>
        static TMvClosingAuditHeadModel() => RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
        #endregion
        #region constructors

        /// <summary>
        /// Creates the model for a navigation-tree form item and leaves all set-up to the base
        /// class.
        /// </summary>
        public TMvClosingAuditHeadModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) :
                    base(ItemMd)
        {
        }


        /// <summary>
        /// Constructor tagged as CreateXml: rebuilds the model from a stored XML element and file
        /// version, and passes a to the base class unchanged.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvClosingAuditHeadModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) :
                    base(ModelElement, FileVersion, a)
        {
        }


        #endregion
    }

    [TUnitName("MvClosingAuditCheckListUnit")]
    public partial class TMvBaseClosingAuditCheckListModel : TMvClosingAuditCheckListModel
    {
        #region unit MvClosingAuditCheckListUnit
        /// <summary>
        /// Builds a checklist page: top-panel models first, with the item caption and an empty
        /// guide text, then checklist models loaded from XclFileName. A null or empty file name
        /// skips the checklist step and leaves only the top panel.
        /// </summary>
        internal void CheckListPageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string XclFileName)
        {
            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, ItemMd.Caption, "");
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0));
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0), false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh,
                this, "", "", (double) (0.0), false);
            if (!string.IsNullOrEmpty(XclFileName))
                CheckListFrameUnit.TCheckListFrame.EstablishModels(
                    this, XclFileName, false);
        }

        /// <summary>
        /// Returns the tree item that owns the form item whose model class is TMd.ClassName of
        /// ru.bys, searched in the storage unit's tree model. It returns null when no such form
        /// exists, the form has no owner, or the owner is not a TItemMd. AppStorageUnit is cast
        /// straight to TAuditStorageUnit, so it must be one.
        /// </summary>
        [TMethod(0x4)] public static MvNavigationTreeUnit.TItemMd FindGroupMenu(TMvBaseClosingAuditCheckListModel.rt Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvNavigationTreeUnit.TMvFormItemMd md;
            MvNavigationTreeUnit.TItemMd Result = null;
            md = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm_FromModelClass(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).GetTreeModel(true), MvModelUnit.TMd.ClassName(
                (TMvClosingAuditCheckListModel.ru.bys)));
            if (md != null && md.Owner != null && md.Owner is MvNavigationTreeUnit.TItemMd)
                Result = md.Owner as MvNavigationTreeUnit.TItemMd;
            return Result;
        }

        /// <summary>
        /// Same unit initialisation as the head model's static constructor.
        /// </summary>
        static TMvBaseClosingAuditCheckListModel() => RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
        #endregion
        #region constructors

        /// <summary>
        /// Creates the model for a navigation-tree form item; set-up is left to the base class.
        /// </summary>
        public TMvBaseClosingAuditCheckListModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) :
                    base(ItemMd)
        {
        }


        /// <summary>
        /// CreateXml constructor: rebuilds the model from an XML element and file version via the
        /// base class.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvBaseClosingAuditCheckListModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) :
                    base(ModelElement, FileVersion, a)
        {
        }


        #endregion
    }

    [TUnitName("MvClosingAuditCheckListUnit")]
    public partial class TMvClosingAuditCheckListModel : AuditFormMdUnit.TAuditFormMd
    {
        #region unit MvClosingAuditCheckListUnit
        /// <summary>
        /// Only forwards to the inherited page factory; the head model overrides this with its own
        /// set-up.
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption) => base.PageFactory(ItemMd, FormCaption);

        /// <summary>
        /// Returns the instance typed as TMvClosingAuditCheckListModel.
        /// </summary>
        public TMvClosingAuditCheckListModel GetClosingAuditCheckListModel() => this;

        /// <summary>
        /// Looks up a form's model by address: aYear, then "closing-audit-action/", then FormId,
        /// lower-cased with AnsiLowerCase. For aYear "y/" and FormId "A1" the address is
        /// "y/closing-audit-action/a1". No separator is inserted before the group text, so aYear
        /// must end with its own. A model of another type at that address makes the cast throw.
        /// </summary>
        [TMethod(0x4)] public static TMvClosingAuditCheckListModel GetClosingAuditCheckListModel(TMvClosingAuditCheckListModel.ru Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string FormId) =>
            (TMvClosingAuditCheckListModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils
                .AnsiLowerCase(aYear + "closing-audit-action" + "/" + FormId));

        /// <summary>
        /// Takes the storage unit, year prefix and form id from the navigation item and defers to
        /// the overload above.
        /// </summary>
        [TMethod(0x4)] public static TMvClosingAuditCheckListModel GetClosingAuditCheckListModel(TMvClosingAuditCheckListModel.ru Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd) => GetClosingAuditCheckListModel(
            Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);

        /// <summary>
        /// Updates the client sign and date on the group-level model at aYear +
        /// "closing-audit-action", which has no form id. Nothing changes when that model is missing
        /// or ExistsApprovedBy returns false for it.
        /// </summary>
        [TMethod(0x4)] public static void SetSignAndDate(TMvClosingAuditCheckListModel.ru Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, Borland.Delphi.TDateTime aDate)
        {
            MvModelUnit.TMd md;
            md = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils
                .AnsiLowerCase(aYear + "closing-audit-action"));
            if (md != null &&
                SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(md))
                SignatureFrameUnit.TSignatureFrame.UpdateClientRespSignAndDate(md, aSign, aPosition, aDate, false);
        }

        /// <summary>
        /// Reports whether the form holds any text. Once Result turns true, each later block keeps
        /// it true, because the else branch is taken whenever Result is already true. So the result
        /// is true if any of note, conclusion or descriptiontext-memo has non-blank text after
        /// Trim. Example: note missing, conclusion "  " and descriptiontext-memo "x" give false,
        /// false, then true. A missing model counts as empty.
        /// </summary>
        public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd Md;
            bool Result = false;

            Md = base.GetModelWithAddress("note");
            {
                int JoinTmp = 0;
                if (!Result && (Md == null || string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(Md)).Value))))
                    JoinTmp = 0;
                else
                    JoinTmp = 1;
                Result = JoinTmp != 0;
            }

            Md = base.GetModelWithAddress("conclusion");
            {
                int JoinTmp = 0;
                if (!Result && (Md == null || string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(Md)).Value))))
                    JoinTmp = 0;
                else
                    JoinTmp = 1;
                Result = JoinTmp != 0;
            }

            Md = base.GetModelWithAddress("descriptiontext-memo");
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
        /// Adds the form's comment to the report data. The head form uses the head frame's Label1
        /// caption and the descriptiontext-memo field; any other form uses the stored
        /// conclusion-caption text and the conclusion field. In both cases the PM flag is tried
        /// first, and the letter-to-board flag only when that AddComment call returns false.
        /// </summary>
        public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
        {
            AuditReportGeneratorUnit.TReportGeneratorData Result = new AuditReportGeneratorUnit.TReportGeneratorData();
            object Frame;
            MvModelUnit.TStrMd Strmd;
            if (base.Id == TMvClosingAuditHeadModel.rs.byq.HardCodedFormId())
            {
                // The head frame is created with no owner only to read a label caption, and the
                // finally block frees it even if adding the comment throws.
                Frame = new MvClosingAuditHeadFrameUnit.
                    TMvClosingAuditHeadFrame(null);
                try
                {
                    if (Frame != null)
                    {
                        string Caption = (Frame as MvClosingAuditHeadFrameUnit.TMvClosingAuditHeadFrame).Label1.Caption;
                        if (!Result.AddComment(Caption,
                                this, "descriptiontext-memo", "add-to-pm-conclusion",
                            (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
                            Result.AddComment(Caption,
                                this, "descriptiontext-memo", "add-to-letter-conclusion",
                                (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0);
                    }
                }
                finally
                {
                    Borland.Delphi.TObjectHelper.Free(Frame);
                }
            }
            else
            {
                // When no conclusion-caption model exists, nothing is added and an empty
                // TReportGeneratorData is returned.
                Strmd = (MvModelUnit.TStrMd)base.GetModelWithAddress("conclusion-caption");
                if (Strmd != null && !Result.AddComment(Strmd.Value,
                        this, "conclusion", "add-to-pm-conclusion",
                    (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
                    Result.AddComment(Strmd.Value,
                        this, "conclusion", "add-to-letter-conclusion",
                        (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0);
            }
            return Result;
        }

        /// <summary>
        /// Writes the form's note to the own-report page, branching on the same head-form id as
        /// GenerateReport.
        /// </summary>
        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
            MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
            object Frame;
            MvModelUnit.TStrMd Strmd;
            if (base.Id == TMvClosingAuditHeadModel.rs.byq.HardCodedFormId())
            {
                Frame = new MvClosingAuditHeadFrameUnit.
                    TMvClosingAuditHeadFrame(null);
                try
                {
                    if (Frame != null)
                    {
                        string Caption = (Frame as MvClosingAuditHeadFrameUnit.TMvClosingAuditHeadFrame).Label1.Caption;
                        // The head form passes all three include flags to AddNoteCb3 in one call,
                        // under the notes section, rather than the two-step PM-then-letter calls
                        // used below.
                        ReportPage.AddNoteCb3(Caption, this, "descriptiontext-memo", new string[] { "add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-description" }
                        , ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    }
                }
                finally
                {
                    Borland.Delphi.TObjectHelper.Free(Frame);
                }
            }
            else
            {
                Strmd = (MvModelUnit.TStrMd)base.GetModelWithAddress("conclusion-caption");
                // Tries the PM option first and checks the letter-to-board option only when that
                // AddNote call returns false. A missing conclusion-caption model adds nothing.
                if (Strmd != null && !ReportPage.AddNote(Strmd.Value, this, "conclusion", "add-to-pm-conclusion",
                    (ReportOptions.Options & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithAddToPM) != 0))
                    ReportPage.AddNote(Strmd.Value, this, "conclusion", "add-to-letter-conclusion",
                        (ReportOptions.Options & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithAddToLetterForBoardOfDirectors
                ) != 0);
            }
        }

        /// <summary>
        /// Runs the unit class's static constructor before this type is first used.
        /// </summary>
        static TMvClosingAuditCheckListModel() => RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
        #endregion
        #region constructors

        /// <summary>
        /// Creates the model for a navigation-tree form item; set-up is left to the base class.
        /// </summary>
        public TMvClosingAuditCheckListModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) :
                    base(ItemMd)
        {
        }


        /// <summary>
        /// CreateXml constructor: rebuilds the model from an XML element and file version via the
        /// base class.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvClosingAuditCheckListModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) :
                    base(ModelElement, FileVersion, a)
        {
        }


        #endregion
    }

}
