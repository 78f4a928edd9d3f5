/*
 * Shared model behind the assessment pages. AssessmentPageFactory adds top-panel sign-off models,
 * a seven-column checklist grid, and note and conclusion fields, then calls LoadTemplateFile to
 * fill them by name from an XML template. Subclasses call the factory with their own form id,
 * while the head model builds its own grid and calls the loader directly. Static helpers find a
 * year's models in app storage by a lower-cased path, and the report methods route the conclusion
 * through its two add-to flags.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Exceptions;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;

namespace MvAssessmentUnit {
  public partial class TMvAssessmentModel : AuditFormMdUnit.TAuditFormMd {
    
    /// <summary>
    /// Fills models that already exist in FormMd. The metadata element supplies the id, help text
    /// and captions, and each item element under list becomes one checklist row. Missing string
    /// models are skipped.
    /// </summary>
    [TMethod(4u)]
    public static void LoadTemplateFile(sz Self, [In] String TemplateName, TMd FormMd) {
      TGridMd Checklist;
      // A nonzero helper result on TemplateName and the head file name selects checklist, the grid
      // AssessmentPageFactory adds. A zero result selects checklisten, the grid the head model
      // adds.
      if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TemplateName, TMvAssessMModel.ta.bzy.HardCodedFormId() + "-" +TMvAssessmentHeadModel.sy.bzw.HardCodedFormId()+".xcl") != 0)
        Checklist = (TGridMd)FormMd.FindModel("checklist", false);
      else 
        Checklist = (TGridMd)FormMd.FindModel("checklisten", false);
      // When the helper on the resolved name and the empty string returns zero, nothing is read
      // and the models keep their defaults. A non-null stream is freed in the finally block even
      // if parsing throws.
      var FileName = AuditBasicUnit.TCustomerExtensions.GetFileName(AuditBasicUnit.TCustomerExtensions.ih.bpl,  TemplateName);
      if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FileName, "") != 0) {
        int ChecklistRowNo;
        var DataStream = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.hj.bop, FileName);
        if(DataStream != null){
          try {
            IXMLNode ChildNode;
            IXMLNode node;
            IXMLDocument XMLDocument = new TXMLDocument(null);
            XMLDocument.SetOptions(0);
            XMLDocument.SetActive(true);
            // Whitespace is preserved both through the wrapper's parse options and on the DOM
            // parser itself, so element text reaches ChildText unchanged.
            XMLDocument.SetParseOptions(XMLDocument.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
            ((IDOMParseOptions)XMLDocument.GetDOMDocument()).preserveWhiteSpace = true;
            XMLDocument.LoadFromStream(DataStream, TXMLEncodingType.xetUnknown);
            if(XMLDocument.GetDocumentElement() != null) {
              // If there is no metadata element, ChildNode is null and ChildText returns empty
              // strings. The id and caption models are then set to empty rather than left alone.
              ChildNode = XMLDocument.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
              var Md = FormMd.FindModel("id", false);
              if(Md != null)
                ((TStrMd)Md).Value = ChildText( ChildNode, "id");
              TopPanelFrameUnit.TTopPanel_Frame.InsertHelptext_MemoMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, FormMd, ChildText( ChildNode, "help-text"));
              // This test uses the resolved FileName. The head form has no note-caption model, so
              // the null check below also covers it.
              if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FileName, TMvAssessMModel.ta.bzy.HardCodedFormId() + "-"+ TMvAssessmentHeadModel.sy.bzw.HardCodedFormId()+".xcl")  != 0)
              {
                Md = FormMd.FindModel("note-caption", false);
                if(Md != null)
                  ((TStrMd)Md).Value = ChildText( ChildNode, "note-caption");
              }
              Md = FormMd.FindModel("conclusion-caption", false);
              if(Md != null)
                ((TStrMd)Md).Value = ChildText( ChildNode, "conclusion-caption");
              // Rows are addressed by this counter from 0. The code therefore needs the grid to be
              // empty at the start and each AddRow to create the row at the counter's index.
              ChecklistRowNo = 0;
              ChildNode =  XMLDocument.GetDocumentElement().GetChildNodes().FindNode("list", "");
              node = ChildNode.GetChildNodes().First();
              if(node != null) {
                do {
                  // The counter moves only inside this branch. For example, children item, other
                  // and item fill rows 0 and 1.
                  if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(node.GetLocalName(), "item") == 0) {
                    Checklist.AddRow();
                    // Columns 0 to 3 receive id, menu, caption and description, with description
                    // taken from the text element. Menu becomes true when the helper on its text
                    // and "t" returns 0. Col-note, answer and ref keep their defaults.
                    var id = ChildText( node, "id");
                    ((TStrMd)((TColMd) Checklist.GetModel(0))[ChecklistRowNo]).Value = id;
                    ((TBoolMd)((TColMd) Checklist.GetModel(1))[ChecklistRowNo]).Value = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ChildText( node, "menu"), "t") == 0;
                    ((TStrMd)((TColMd) Checklist.GetModel(2))[ChecklistRowNo]).Value = ChildText( node, "caption");
                    ((TStrMd)((TColMd) Checklist.GetModel(3))[ChecklistRowNo]).Value = ChildText( node, "text");
                    // An item that gives a zero result for its id against the empty string shows a
                    // one-button dialog quoting the caption. The row is still kept and the loop
                    // continues.
                    if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(id,  "") == 0) {
                      var Msg = "This question has no unique GUID. Make a mark on this Caption: " + ((TStrMd)((TColMd) Checklist.GetModel(2))[ChecklistRowNo]).Value;
                      var DlgTyp = TMsgDlgType.mtConfirmation;
                      var Buttons =  new  TMsgDlgBtn[]{TMsgDlgBtn.mbYes  };
                      AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(Msg, DlgTyp, Buttons, 0);
                    }
                    ChecklistRowNo++;
                  }
                  node = node.NextSibling();
                } while(node != null);
              }
            }
          }
          finally {
            DataStream.Free();
          }
        }
      }
    }
    
    public TMvAssessmentModel GetAssessmentModel() {
      return this;
    }
    
    /// <summary>
    /// Lower-cases year + "assessment-action/" + form id with no separator after the year. For
    /// example, "Y1" and "Note" give "y1assessment-action/note". The result is hard-cast to
    /// TMvAssessmentModel.
    /// </summary>
    [TMethod(4u)]
    public static TMvAssessmentModel GetAssessmentModel(sz Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] String aYear, [In] String FormId) {
      return (TMvAssessmentModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear + "assessment-action" + "/" + FormId));
    }
    
    [TMethod(4u)]
    public static TMvAssessmentModel GetAssessmentModel(sz Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
        return GetAssessmentModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd),  ItemMd.GetYearStr(), ItemMd.FormId);
    }
    
    /// <summary>
    /// Searches the tree of the storage unit, which is cast unchecked to TAuditStorageUnit, for the
    /// form item registered under the class name from TMd.ClassName. Returns that item's owner if
    /// it is a TItemMd, and null otherwise or when nothing is found.
    /// </summary>
    [TMethod(4u)]
    public static MvNavigationTreeUnit.TItemMd FindGroupMenu(sz Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
        MvNavigationTreeUnit.TMvFormItemMd FoundItemMd;
        MvNavigationTreeUnit.TItemMd FindGroupMenu = null;
        FoundItemMd = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm_FromModelClass(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetTreeModel(true), TMd.ClassName(sz.bzx));
        if ((FoundItemMd != null) && (FoundItemMd.Owner != null) && (FoundItemMd.Owner is MvNavigationTreeUnit.TItemMd))
          FindGroupMenu = (MvNavigationTreeUnit.TItemMd)FoundItemMd.Owner;
        return FindGroupMenu;
    }
    
    /// <summary>
    /// The path here has no form id. The client signature is updated only when that model exists
    /// and ExistsApprovedBy returns true for it.
    /// </summary>
    [TMethod(4u)]
    public static void SetSignAndDate(sz Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, TDateTime aDate) {
      var ModelPath = SysUtils.AnsiLowerCase( aYear + "assessment-action" );
      var ModelMd = MvUtilsUnit.TMvUtil.GetModel( AppStorageUnit, ModelPath);
      if ((ModelMd != null) && (SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(ModelMd)))
        
        SignatureFrameUnit.TSignatureFrame.UpdateClientRespSignAndDate(ModelMd,
                                                                       aSign,
                                                                       aPosition,
                                                                       aDate, false);

    }
    
    /// <summary>
    /// Every AddModel call must precede LoadTemplateFile, because the loader locates models by the
    /// names used here.
    /// </summary>
    public void AssessmentPageFactory(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd ItemMd, String XclFileName) {
      TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, ItemMd.Caption, "");
      TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0);
      TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0, false);
      TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0, false);
      var Checklist = new TGridMd("checklist", "");
      // LoadTemplateFile writes columns 0 to 3 by index. Inserting a column before description
      // would put template text in the wrong place.
      Checklist.AddModel(new  TColMd( "id",  new  TStrMd(""              , "")               ), true);
      Checklist.AddModel(new  TColMd( "menu",  new  TBoolMd(""              , false             , true)               ), true);
      Checklist.AddModel(new  TColMd( "caption",  new  TStrMd(""              , "")               ), true);
      Checklist.AddModel(new  TColMd( "description",  new  TStrMd(""              , "")               ), true);
      Checklist.AddModel(new  TColMd( "col-note",  new  TStrMd(""              , "")               ), true);
      Checklist.AddModel(new  TColMd( "answer",  new  TStrMd(""              , "")               ), true);
      Checklist.AddModel(new  TColMd( "ref",  new  TStrMd(""              , "")               ), true);
      AddModel(Checklist, true);
      AddModel(new TStrMd("note-caption", ""), true);
      AddModel(new TStrMd("note", ""), true);
      AddModel(new TStrMd("conclusion-caption", ""), true);
      AddModel(new TStrMd("conclusion", ""), true);
      AddModel(new TStrMd("conclusion-last-year", ""), true);
      AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
      AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
      LoadTemplateFile(sz.bzx, XclFileName + ".xcl", this);
    }
    
    /// <summary>
    /// True when the trimmed note or conclusion gives a nonzero helper result against the empty
    /// string. A missing model counts as no data.
    /// </summary>
    public override Boolean GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
      TMd ModelMd;
      Boolean Result = false;
      ModelMd = GetModelWithAddress("note");
      if( Result || ((ModelMd != null) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(((TStrMd)ModelMd).Value), "") != 0)))
        Result = true;
      ModelMd = GetModelWithAddress("conclusion");
      if( Result || ((ModelMd != null) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(((TStrMd)ModelMd).Value), "") != 0)))
        Result = true;
      return Result;
    }
    
    /// <summary>
    /// The add-to-pm flag is tried first when rgsToPM is set. The letter-to-board variant is tried
    /// only if that AddComment returns false. Without a caption model, the result stays empty.
    /// </summary>
    public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings) {
      TStrMd CaptionMd;
      var Result = new AuditReportGeneratorUnit.TReportGeneratorData();
      CaptionMd = (TStrMd)GetModelWithAddress("conclusion-caption");
      if(CaptionMd != null)
        if(!Result.AddComment(CaptionMd.Value, this, "conclusion", "add-to-pm-conclusion", ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)))
          Result.AddComment(CaptionMd.Value, this, "conclusion", "add-to-letter-conclusion", ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0));
      return Result;
    }
    
    /// <summary>
    /// The same two-step order applies to the own report page: the add-to-PM option first, and the
    /// board-letter option only when AddNote returns false.
    /// </summary>
    public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions,  PrintOwnReportUnit.TOwnReportPage ReportPage) {
      TStrMd CaptionMd;
      CaptionMd = (TStrMd)GetModelWithAddress("conclusion-caption");
      if(CaptionMd != null)
        if(!ReportPage.AddNote(CaptionMd.Value, this, "conclusion", "add-to-pm-conclusion", ((ReportOptions.Options & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithAddToPM) != 0)))
          ReportPage.AddNote(CaptionMd.Value, this, "conclusion", "add-to-letter-conclusion", ((ReportOptions.Options & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithAddToLetterForBoardOfDirectors) != 0));
    }
    
    
    /// <summary>
    /// Returns the text of the child that FindNode finds, passed through TXml.FilterCrLf. Returns
    /// an empty string when the parent or the child is missing, so callers can read optional
    /// elements without null checks.
    /// </summary>
    private static String ChildText( IXMLNode ParentNode,  [In] String NodeName) {
      String Result = "";
      if( ParentNode != null) {
        var TmpNode = ParentNode.GetChildNodes().FindNode(NodeName, "");
        if( TmpNode != null)
        Result = TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, TmpNode.GetText());
      }
      return Result;
    }
    public TMvAssessmentModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) {
    }
    
    [TIdentifier("CreateXml")]
    public TMvAssessmentModel(IXMLNode ModelElement, String FileVersion, [In, DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) {
    }
  }
}
