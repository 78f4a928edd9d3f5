/*
 * Builds the assessment head page, which differs from the standard assessment page in three ways:
 * the top panel is titled with the item's form id, the grid is named checklisten, and there are no
 * note or last-year models. The template name is composed here and given straight to
 * LoadTemplateFile.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Exceptions;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvAssessmentUnit.Units;

namespace MvAssessmentUnit {
  public partial class TMvAssessmentHeadModel : TMvAssessmentModel {
    /// <summary>
    /// FormCaption is ignored. The approval and both signature models start empty with a zero date,
    /// and they are set up before the grid and conclusion models.
    /// </summary>
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] String FormCaption) {
      TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this
                                                        , ItemMd.FormId
                                                        , "");
      TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0);
      TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0, false);
      TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (TDateTime)0, false);
      // The grid is named checklisten because that is the name LoadTemplateFile picks when the
      // template name matches the head file name. Columns 0 to 3 must keep this order, since the
      // loader writes them by index.
      var Checklisten = new TGridMd("checklisten", "");
      Checklisten.AddModel(new  TColMd( "id",  new  TStrMd(""              , "")               ), true);
      Checklisten.AddModel(new  TColMd( "menu",  new  TBoolMd(""              , false             , true)               ), true);
      Checklisten.AddModel(new  TColMd( "caption",  new  TStrMd(""              , "")               ), true);
      Checklisten.AddModel(new  TColMd( "description",  new  TStrMd(""              , "")               ), true);
      Checklisten.AddModel(new  TColMd( "col-note",  new  TStrMd(""              , "")               ), true);
      Checklisten.AddModel(new  TColMd( "answer",  new  TStrMd(""              , "")               ), true);
      Checklisten.AddModel(new  TColMd( "ref",  new  TStrMd(""              , "")               ), true);
      AddModel(Checklisten, true);
      AddModel(new TStrMd("conclusion-caption", ""), true);
      AddModel(new TStrMd("conclusion", ""), true);
      AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
      AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
      // The name is a form id taken through TMvAssessMModel, a hyphen, this form's own id and
      // .xcl, the same shape LoadTemplateFile tests for. Loading comes last, because the loader
      // finds every model by name.
      LoadTemplateFile(sz.bzx, TMvAssessMModel.ta.bzy.HardCodedFormId()+ "-" +((TMvAssessmentHeadModelMeta)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this)).HardCodedFormId()+".xcl", this);
    }

    public TMvAssessmentHeadModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) {
    }

    [TIdentifier("CreateXml")]
    public TMvAssessmentHeadModel(IXMLNode ModelElement, String FileVersion, [In, DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) {
    }
  }
}
