/*
 * Holds the form model for a summary judgement list: two free-text memos (note and description),
 * each with three yes/no report flags, and two grids of labelled yes/no rows, plus the top panel's
 * sign-off models. PageFactory builds these models and then fills the grids from two XML template
 * files through LoadTemplateFile, which picks the target grid by the file name it is given. The
 * static lookups find a stored instance in app storage by a year-and-form address, and
 * SetSignAndDate walks a year's group to update approval signatures. Report generation reads memo
 * captions from a temporary view frame and passes the memos and their flags to the report
 * builders.
 */
namespace MvSummaryJudgeMentListUnit {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Design;
    using Borland.Vcl.Units;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using AuditFormMdUnit;
    using AuditReportGeneratorUnit;
    using BaseAppStorageUnit;
    using CustMsgUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using NjFormActionUnit;
    using PrintOwnReportUnit;
    using ReTypes;
    using SignatureFrameUnit;
    using TopPanelFrameUnit;
    
    
    [TUnitName("MvSummaryJudgeMentListUnit")]
    public partial class TMvSummaryJudgementListModel : TAuditFormMd {
        
        /// <summary>
        /// Builds the page's models in a fixed order: the top panel sign-off blocks with empty
        /// names and a zero date, the two memos with their three report flags each, and then the
        /// two grids. The grids must be added before the template loads at the end, because
        /// LoadTemplateFile looks them up by address and writes rows into them.
        /// </summary>
        public override void PageFactory(TMvFormItemMd ItemMd, [In] string FormCaption) {
            TGridMd aGridMd;
            AuditStorageUnit.TAuditStorageUnit AppStorage = ((AuditStorageUnit.TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd)));
            TTopPanel_Frame.EstablishBasicMd(TTopPanel_Frame.hb.boh, this, FormCaption, TCustomerOverrideMsg.GetMsg(TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber));
            TTopPanel_Frame.EstablishApprovedByMd(TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0);
            TTopPanel_Frame.EstablishClientRespSignAndDateMd(TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
            TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
            this.AddModel(new TStrMd("notetext-memo", ""), true);
            this.AddModel(new TBoolMd("add-note-to-pm", false, true), true);
            this.AddModel(new TBoolMd("add-note-to-letter", false, true), true);
            this.AddModel(new TBoolMd("add-note-to-modified", false, true), true);
            this.AddModel(new TStrMd("descriptiontext-memo", ""), true);
            this.AddModel(new TBoolMd("add-description-to-pm", false, true), true);
            this.AddModel(new TBoolMd("add-description-to-letter", false, true), true);
            this.AddModel(new TBoolMd("add-description-to-modified", false, true), true);
            // { Create the toplist with rows. }
            aGridMd = new TGridMd("toplist-endless", "");
            // Each grid row has three columns: a menu flag that defaults to false, a caption, and
            // a yes/no box that defaults to true.
            aGridMd.AddModel(new TColMd("menu", new TBoolMd("", false, true)), true);
            aGridMd.AddModel(new TColMd("labeltext-edit", new TStrMd("labeltext-edit", "")), true);
            aGridMd.AddModel(new TColMd("YNchkbox", new TBoolMd("", true, true)), true);
            this.AddModel(aGridMd, true);
            // { Create the bottomlist with rows. }
            aGridMd = new TGridMd("bottomlist-endless", "");
            aGridMd.AddModel(new TColMd("menu", new TBoolMd("", false, true)), true);
            aGridMd.AddModel(new TColMd("labeltext-edit", new TStrMd("labeltext-edit", "")), true);
            aGridMd.AddModel(new TColMd("YNchkbox", new TBoolMd("", true, true)), true);
            this.AddModel(aGridMd, true);
            // LoadTemplateFile sends a name equal to its form id plus ".xcl" to the top list and
            // every other name to the bottom list. When both form ids agree, this first call fills
            // toplist-endless and the "2" file below fills bottomlist-endless. Example: form id
            // "ab" loads "ab.xcl" into the top list and "ab2.xcl" into the bottom list.
            LoadTemplateFile(TMvSummaryJudgementListModel.ry.byw, ((TMvSummaryJudgementListModel.ry)(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this))).HardCodedFormId()+".xcl", this);
            LoadTemplateFile(TMvSummaryJudgementListModel.ry.byw, ((TMvSummaryJudgementListModel.ry)(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this))).HardCodedFormId()+"2"+".xcl", this);
        }
        
        /// <summary>
        /// Returns the instance itself; the frame uses it to read this model's address as its
        /// view's base address.
        /// </summary>
        public TMvSummaryJudgementListModel GetSummaryJudgementListModel() {
            return this;
        }
        
        /// <summary>
        /// Looks up a stored model by address: the year, the literal group text, a slash and the
        /// action's form id, with the whole string lower-cased. Example: year "Y" and form id "Ab"
        /// give "ysummary-judgement/ab". The cast assumes that the model stored at that address is
        /// this type.
        /// </summary>
        [TMethod(4u)]
        public static TMvSummaryJudgementListModel GetSummaryJudgementListModel(TMvSummaryJudgementListModel.ry Self, TBaseAppStorageUnit AppStorageUnit, string aYear, TNjFormAction aAction) {
            return ((TMvSummaryJudgementListModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear+"summary-judgement"+"/"+aAction.FormID))));
        }
        
        /// <summary>
        /// Performs the same lookup, but the group text comes from GroupString and the form id is
        /// passed in directly.
        /// </summary>
        [TMethod(4u)]
        public static TMvSummaryJudgementListModel GetSummaryJudgementListModel(TMvSummaryJudgementListModel.ry Self, TBaseAppStorageUnit AppStorageUnit, string aYear, [In] string aFormId) {
            return ((TMvSummaryJudgementListModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear+TMvSummaryJudgementListModel.ry.byw.GroupString()+"/"+aFormId))));
        }
        
        /// <summary>
        /// Takes the storage, the year string and the form id from a form item and delegates to the
        /// form-id overload.
        /// </summary>
        [TMethod(4u)]
        public static TMvSummaryJudgementListModel GetSummaryJudgementListModel(TMvSummaryJudgementListModel.ry Self, TMvFormItemMd ItemMd) {
            return GetSummaryJudgementListModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
        }
        
        /// <summary>
        /// Only the description memo counts. The form has data when that memo's text is non-empty
        /// after trimming, so a form with only a note, or with a description made only of spaces,
        /// reports no data.
        /// </summary>
        public override bool GetHasData(TBaseAppStorageUnit AppStorageUnit) {
            return !string.IsNullOrEmpty(SysUtils.Trim(((TStrMd)(this.GetModelWithAddress("descriptiontext-memo"))).Value));
        }
        
        /// <summary>
        /// Creates a view frame with no owner only to read its label captions as comment titles,
        /// and frees it in finally even if AddComment throws. For each memo, the destinations are
        /// tried in the order PM, letter, modified, each gated by its bit in Settings.Statuses. The
        /// first AddComment call that returns true ends that memo's chain.
        /// </summary>
        public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings) {
            object Frame;
            TReportGeneratorData result = null;
            Frame = new MvSummaryJudgementListViewUnit.TMvSummaryJudgementListFrame(null);
            try {
                if (Frame != null) {
                    result = new TReportGeneratorData();
                    string Title = ((MvSummaryJudgementListViewUnit.TMvSummaryJudgementListFrame)(Frame)).Label5.Caption;
                    if (!result.AddComment(Title, this, "notetext-memo", "add-note-to-pm", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0)) {
                        if (!result.AddComment(Title, this, "notetext-memo", "add-note-to-letter", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0)) {
                            result.AddComment(Title, this, "notetext-memo", "add-note-to-modified", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
                        }
                    }
                    Title = ((MvSummaryJudgementListViewUnit.TMvSummaryJudgementListFrame)(Frame)).DescriptionLabel.Caption;
                    if (!result.AddComment(Title, this, "descriptiontext-memo", "add-description-to-pm", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0)) {
                        if (!result.AddComment(Title, this, "descriptiontext-memo", "add-description-to-letter", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0)) {
                            result.AddComment(Title, this, "descriptiontext-memo", "add-description-to-modified", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
                        }
                    }
                }
            }
            finally {
                TObjectHelper.Free(Frame);
            }
            return result;
        }
        
        /// <summary>
        /// Uses the same caption approach as GenerateReport. Here each memo goes to AddNoteCb3 once
        /// with all three flag addresses, so the report page and ReportOptions.Options decide where
        /// it appears.
        /// </summary>
        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, TOwnReportOptions ReportOptions, TOwnReportPage ReportPage) {
            object Frame = new MvSummaryJudgementListViewUnit.TMvSummaryJudgementListFrame(null);
            try {
                if (Frame != null) {
                    string NoteCaption = ((MvSummaryJudgementListViewUnit.TMvSummaryJudgementListFrame)(Frame)).Label5.Caption;
                    ReportPage.AddNoteCb3(NoteCaption, this, "notetext-memo", new string[] {
                                "add-note-to-pm",
                                "add-note-to-letter",
                                "add-note-to-modified"}, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    string DescriptionCaption = ((MvSummaryJudgementListViewUnit.TMvSummaryJudgementListFrame)(Frame)).DescriptionLabel.Caption;
                    ReportPage.AddNoteCb3(DescriptionCaption, this, "descriptiontext-memo", new string[] {
                                "add-description-to-pm",
                                "add-description-to-letter",
                                "add-description-to-modified"}, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
            finally {
                TObjectHelper.Free(Frame);
            }
        }
        
        /// <summary>
        /// Fetches the year's group by the year plus the literal group text, without lower-casing
        /// or a form id. It then updates the approved-by signature on every child model that has
        /// one. A missing group, or a group with no children, changes nothing.
        /// </summary>
        [TMethod(4u)]
        public static void SetSignAndDate(TMvSummaryJudgementListModel.ry Self, TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, Borland.Delphi.TDateTime aDate) {
            TMd SummaryJudgementListMd = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, (aYear+"summary-judgement"));
            if (SummaryJudgementListMd != null) {
                int I = 0;
                int _stop = (SummaryJudgementListMd.ModelCount() - 1);
                for (; (I <= _stop); I++) {
                    if (TSignatureFrame.ExistsApprovedBy(SummaryJudgementListMd.GetModel(I))) {
                        TSignatureFrame.UpdateApprovedBy(SummaryJudgementListMd.GetModel(I), aSign, aPosition, aDate);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns false here; because the method is virtual, a subclass can override it to return
        /// true.
        /// </summary>
        public virtual bool IsSummary() {
            return false;
        }
        
        /// <summary>
        /// Fills one grid from an XML template. A name equal to the form id plus ".xcl" selects the
        /// top list, and any other name selects the bottom list. If the resolved file name is empty
        /// or the stream is null, nothing is loaded; the stream is freed in finally.
        /// </summary>
        [TMethod(4u)]
        public static void LoadTemplateFile(TMvSummaryJudgementListModel.ry Self, [In] string TemplateName, TMd FormMd) {
            TGridMd LabelGridMd;
            if (TemplateName == (TMvSummaryJudgementListModel.ry.byw.HardCodedFormId()+".xcl")) {
                LabelGridMd = ((TGridMd)(FormMd.FindModel("toplist-endless", false)));
            }
            else {
                LabelGridMd = ((TGridMd)(FormMd.FindModel("bottomlist-endless", false)));
            }
            TStream Xml;
            int Row;
            TMd prop;
            string TemplateFileName = AuditBasicUnit.TCustomerExtensions.GetFileName(AuditBasicUnit.TCustomerExtensions.ih.bpl, TemplateName);
            if (!string.IsNullOrEmpty(TemplateFileName)) {
                Xml = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.hj.bop, TemplateFileName);
                if (Xml != null) {
                    try {
                        IXMLNode NodeDListMetadata;
                        IXMLNode NodeDList;
                        IXMLNode NodeListItem;
                        IXMLDocument XMLTemplate = new TXMLDocument(null);
                        XMLTemplate.SetOptions(0);
                        // Whitespace is preserved, so text nodes can appear between elements; the
                        // item loop below skips them by checking each node's local name.
                        XMLTemplate.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
                        XMLTemplate.LoadFromStream(Xml, TXMLEncodingType.xetUnknown);
                        if ((XMLTemplate.GetDocumentElement() != null)) {
                            // If the form has an "id" model, the metadata id overwrites it; a
                            // missing metadata node or id gives an empty string.
                            NodeDListMetadata = XMLTemplate.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
                            prop = FormMd.FindModel("id", false);
                            if ((prop != null)) {
                                ((TStrMd)(prop)).Value = XmlNodeValue(NodeDListMetadata, "id");
                            }
                            // { List- Content}
                            Row = 0;
                            NodeDList = XMLTemplate.GetDocumentElement().GetChildNodes().FindNode("list", "");
                            NodeListItem = NodeDList.GetChildNodes().First();
                            if ((NodeListItem != null)) {
                                do {
                                    // Row counts only "item" elements, so it stays equal to the
                                    // index of the row just added as long as the grid started
                                    // empty. That is why the update button clears the top list
                                    // before it reloads.
                                    if (NodeListItem.GetLocalName() == "item") {
                                        LabelGridMd.AddRow();
                                        // Menu is true only for the exact text "t"; any other
                                        // text, or a missing node, gives false.
                                        string GUID = XmlNodeValue(NodeListItem, "id");
					((TBoolMd)(((TColMd)(LabelGridMd.GetModel(0)))[Row])).Value = (XmlNodeValue(NodeListItem, "menu") == "t");
                                        ((TStrMd)(((TColMd)(LabelGridMd.GetModel(1)))[Row])).Value = XmlNodeValue(NodeListItem, "caption");
                                        // { Control Id }
                                        if (string.IsNullOrEmpty(GUID)) {
                                            // An item without an id still gets its row and
                                            // caption. The dialog only names that caption, and
                                            // loading goes on.
                                            string aMsg = ("This question has no unique GUID. Make a mark on this Caption: "+((TStrMd)(((TColMd)(LabelGridMd.GetModel(1)))[Row])).Value);
                                            TMsgDlgType dtMsgError3050Info = TMsgDlgType.mtConfirmation;
                                            TMsgDlgBtn[] Dialogbutton30512 = new TMsgDlgBtn[1];
                                            Dialogbutton30512[0] = TMsgDlgBtn.mbYes;
                                            AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(aMsg, dtMsgError3050Info, Dialogbutton30512, 0);
                                        }
                                        Row++;
                                    }
                                    NodeListItem = NodeListItem.NextSibling();
                                }
                                while ((NodeListItem != null));
                            }
                        }
                    }
                    finally {
                        Xml.Free();
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs the unit's class constructor first, so the unit's initialisation is complete before
        /// this class is used.
        /// </summary>
        static TMvSummaryJudgementListModel() {
            RuntimeHelpers.RunClassConstructor(typeof(MvSummaryJudgeMentListUnit.Units.MvSummaryJudgeMentListUnit).TypeHandle);
        }
        
        public TMvSummaryJudgementListModel(TMvFormItemMd ItemMd) : 
                base(ItemMd) {
        }
        
        /// <summary>
        /// Rebuilds the model from a stored XML element; the third argument defaults to zero.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TMvSummaryJudgementListModel(IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue((TMd.__n61fe8b8c67aa6043a72eb7fa)0)] TMd.__n61fe8b8c67aa6043a72eb7fa a) : 
                base(ModelElement, FileVersion, a) {
        }
        
        /// <summary>
        /// Returns the named child's text, passed through TXml.FilterCrLf. A null parent, a missing
        /// child or a null node value each give an empty string.
        /// </summary>
        private static string XmlNodeValue(IXMLNode ParentNode, [In] string NodeName) {
            string result = "";
            if ((ParentNode != null)) {
                IXMLNode Node = ParentNode.GetChildNodes().FindNode(NodeName, "");
                if (((Node != null) 
                            && !Variants.VarIsNull(Node.GetNodeValue()))) {
                    result = TXml.FilterCrLf(TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, ((string)(Node.GetNodeValue())));
                }
            }
            return result;
        }
    }
}
