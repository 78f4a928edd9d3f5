/*
 * Upgrades a stored audit in three steps, each casting AppStorageUnit to TAuditStorageUnit and
 * changing its models in place. The steps find navigation tree items, forms and templates by fixed
 * GUIDs or addresses. Most lookups are null-checked, so a missing item skips only the work that
 * depends on it, not the whole step. The changes are of three kinds: adding missing field models
 * with default values, adding a column to the follow-up grid with one cell per existing row, and
 * rewriting captions and categories of tree items, work papers and templates.
 */
namespace AuditConversionNorUnit
{
[Borland.Delphi.TUnitNameAttribute("AuditConversionNorUnit")]
public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion {
  /// <summary>
  /// Adds missing fields to the summary-review form under the conclusion stage, runs
  /// MoveAndRenameTaTestPage, adds a street field to the fundamental data, and rewrites one
  /// checklist caption, the matching work paper titles and categories, and one template's caption
  /// and category.
  /// </summary>
  internal void Cnv2019_1_TO_2019_3(){
    int i;
    WordProcessorModelUnit.TWordProcessorModel wp;
    MvNavigationTreeUnit.TItemMd tm;
    MvSummaryReviewUnit.TMvSummaryReviewModel smr;
    AuditWpAttributeUnit.TAuditWpAttribute attr;
    AuditStorageUnit.TAuditStorageUnit sto;
    sto = ((AuditStorageUnit.TAuditStorageUnit)(object)( AppStorageUnit));
    // Narrows the search to the conclusion stage item of the tree model, so the GUID search that
    // follows only looks inside that stage.
    tm = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)(object)( AppStorageUnit)).AuditManager.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asConclusion));
    tm = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", tm);
     // Searches again from the item found by the line above and casts the result to a form item;
     // the summary model is read only when this finds a form.
     MvNavigationTreeUnit.TMvFormItemMd ifrm = ((MvNavigationTreeUnit.TMvFormItemMd)(object)( MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", tm)));
    if( !(ifrm==null)) {
      smr = MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryModel(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, ifrm);
      if( !(smr==null)) {
        // Each field is added only if no model already has its address, so running this step twice
        // adds no duplicates. New text fields start empty and new flags start false.
        if( smr.GetModelWithAddress("significant-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("significant-memo", ""), true);
        if( smr.GetModelWithAddress("summation-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("summation-memo", ""), true);
        if( smr.GetModelWithAddress("add-to-pm-summary")==null)  smr.AddModel(new MvModelUnit.TBoolMd("add-to-pm-summary", false, true), true);
        if( smr.GetModelWithAddress("add-to-letter-summary")==null)  smr.AddModel(new MvModelUnit.TBoolMd("add-to-letter-summary", false, true), true);
        if( smr.GetModelWithAddress("add-to-modified-summary")==null)  smr.AddModel(new MvModelUnit.TBoolMd("add-to-modified-summary", false, true), true);
        if( smr.GetModelWithAddress("add-to-pm-conclusion2")==null)  smr.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion2", false, true), true);
        if( smr.GetModelWithAddress("add-to-letter-conclusion2")==null)  smr.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion2", false, true), true);
        if( smr.GetModelWithAddress("add-to-modified-conclusion2")==null)  smr.AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion2", false, true), true);
        if( smr.GetModelWithAddress("summation-last-year")==null)  smr.AddModel(new MvModelUnit.TStrMd("summation-last-year", ""), true);
        if( smr.GetModelWithAddress("affirmation-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("affirmation-memo", ""), true);
        if( smr.GetModelWithAddress("conclusionofrisk-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo", ""), true);
        if( smr.GetModelWithAddress("conclusionofrisk-memo-last-year")==null)  smr.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo-last-year", ""), true);
        if( smr.GetModelWithAddress("minutes-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("minutes-memo", ""), true);
        if( smr.GetModelWithAddress("minutes-last-year")==null)  smr.AddModel(new MvModelUnit.TStrMd("minutes-last-year", ""), true);
        if( smr.GetModelWithAddress("update-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("update-memo", ""), true);
        if( smr.GetModelWithAddress("update-last-year")==null)  smr.AddModel(new MvModelUnit.TStrMd("update-last-year", ""), true);
        if( smr.GetModelWithAddress("summary-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("summary-memo", ""), true);
        if( smr.GetModelWithAddress("summary-last-year")==null)  smr.AddModel(new MvModelUnit.TStrMd("summary-last-year", ""), true);
        if( smr.GetModelWithAddress("conclusion-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
        if( smr.GetModelWithAddress("conclusion-last-year")==null)  smr.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
        if( smr.GetModelWithAddress("conclusion-caption")==null)  smr.AddModel(new MvModelUnit.TStrMd("conclusion-caption", ""), true);
        if( smr.GetModelWithAddress("meeting-notes")==null)  smr.AddModel(new MvModelUnit.TStrMd("meeting-notes", ""), true);
        if( smr.GetModelWithAddress("meeting-notes-last-year")==null)  smr.AddModel(new MvModelUnit.TStrMd("meeting-notes-last-year", ""), true);
        if( smr.GetModelWithAddress("changes-memo")==null)  smr.AddModel(new MvModelUnit.TStrMd("changes-memo", ""), true);
      }
    }

    // Runs between the summary field additions and the fundamental data change, whatever the
    // summary lookup found.
    MoveAndRenameTaTestPage();

    // The fundamental model is read at the first year element of the storage, "/root/years[1]/".
    MvModelUnit.TMd ifu = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, sto, "/root/years[1]/");
    // The street field is added whenever that model is found, with an empty starting value.
    if( !(ifu==null))  ifu.AddModel(new MvModelUnit.TStrMd("address-street-2-edit", ""), true);
    MvModelUnit.TMd mdc = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{CFEC821A-DBD6-4C34-B03E-A2AA31D7C32A}", sto);
    // Only the caption of the tree item found by this GUID is set here; the work papers and the
    // template are updated below.
    if( !(mdc==null))  ((MvNavigationTreeUnit.TItemMd)(object)( mdc)).Caption = "Sjekkliste for årets revisjon";

    //Endre tekst for sjekkliste for årets revisjon
    for(i = sto.WpModelManager.ModelsCount - 1;i >= 0;i += -1){

      // The index runs down from the last work paper to index 0, and each paper's attribute is
      // read.
      wp = sto.WpModelManager[i];
      attr = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(wp);
      // CompareOrdinal needs an exact, case-sensitive match, so only a category equal to
      // "Sjekliste for årets revisjon" is changed.
      if( string.CompareOrdinal(attr.Category  ,  "Sjekliste for årets revisjon")==0){ 
        // AnsiReplaceStr replaces every occurrence in the title. For example, "Sjekliste for årets
        // revisjon" becomes "Sjekkliste for årets revisjon", and any text around it is kept.
        wp.Title = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(wp.Title, "Sjekliste for årets revisjon", "Sjekkliste for årets revisjon");
        attr.Category = "Sjekkliste for årets revisjon";
      }
    }//for

    // endre malbeskrivelse
    DocumentGeneratorModelUnit.TDocumentGeneratorModel t = AuditWpRoutinesUnit.TWpRoutines.GetTemplateFromTemplateDocIdGuid(sto, "{0384D540-DEA6-43EC-9E1D-5F6C7BEF825D}");
    // The template is found by its document id GUID; when it is missing, its caption and category
    // stay as they are.
    if( !(t==null)) {
      AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute at = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(t);
      at.TemplateDocCaption = "Sjekkliste for årets revisjon";
      at.Category = "Sjekkliste for årets revisjon";
    }
  }

  /// <summary>
  /// Adds a "col-hasmod" column to the "followup-endless-modified" grid of the follow-up checklist
  /// form and fills it with one false cell for each entry in the grid's "caption" column.
  /// </summary>
  internal void Cnv2018_3_TO_2019_1(){

    AuditStorageUnit.TAuditStorageUnit sto;
    MvNavigationTreeUnit.TMvFormItemMd fi;
    sto = ((AuditStorageUnit.TAuditStorageUnit)(object)( AppStorageUnit));
    fi = sto.AuditManager.FindTreeItemMd(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
    if( !(fi==null)) {
      MvModelUnit.TMd mdl = MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.GetFollowUpCheckListModel(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, fi);
      if( !(mdl==null)) {
        // The model at this address is cast to TGridMd and held as TMd; when no such model exists,
        // nothing below runs.
        MvModelUnit.TMd gmd = ((MvModelUnit.TGridMd)(object)( mdl.GetModelWithAddress("followup-endless-modified")));
        if( !(gmd==null)) {
          gmd.AddModel(new MvModelUnit.TColMd("col-hasmod", new MvModelUnit.TBoolMd("", false, true)), true);
          MvModelUnit.TMd cmc = ((MvModelUnit.TColMd)(object)( gmd.GetModelWithAddress("caption")));
          if( !(cmc==null)) {
            // The number of entries in the "caption" column gives the row count. For example, 4
            // caption entries lead to 4 cells added to the new column.
            int iNrCol = cmc.ModelCount();
            MvModelUnit.TMd cmmd = ((MvModelUnit.TColMd)(object)( gmd.GetModelWithAddress("col-hasmod")));
            if( !(cmmd==null)) {
              // The loop runs iNrCol times, from 0 to iNrCol - 1, so a caption column with no
              // entries adds no cells.
              for(int iCol = 0;iCol <= iNrCol - 1;iCol ++){
                cmmd.AddModel(new MvModelUnit.TBoolMd("col-hasmod", false, true), true);
              }//for
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Calls bjt, adds a "col-status2" column to the follow-up grid, renames report items and work
  /// paper categories to "Engasjementbrev", copies the children of one tree item into another, and
  /// then moves the connected work papers.
  /// </summary>
  internal void Cnv2018_2_TO_2018_3(){
    AuditStorageUnit.TAuditStorageUnit sto;
    int i;
    MvNavigationTreeUnit.TItemMd it;
    MvModelUnit.TGridMd gmd;
    MvModelUnit.TMd nmd;
    MvModelUnit.TColMd cmd;
    MvNavigationTreeUnit.TMvFormItemMd fi;
    MvModelUnit.TMd mdl;
    int i1;
    MvNavigationTreeUnit.TItemMd ito;
    AuditWpAttributeUnit.TAuditWpAttribute attr;
    sto = ((AuditStorageUnit.TAuditStorageUnit)(object)( AppStorageUnit));

    // bjt gets this object, a GUID and two field addresses, and runs before the grid is changed.
    bjt(this, "{B7D49726-9E32-4E57-8D99-6C31BE291DD8}", new string[]{ "add-to-modified-special-interest", "add-to-modified-general-condition"});
    fi = sto.AuditManager.FindTreeItemMd(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
    if( !(fi==null)) {
      mdl = MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.GetFollowUpCheckListModel(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, fi);
      if( !(mdl==null)) {
        gmd = ((MvModelUnit.TGridMd)(object)( mdl.GetModelWithAddress("followup-endless-modified")));
        if( !(gmd==null)) {
          // The new column's default value is "[Make a choice]", and each cell filled below gets
          // the same text.
          gmd.AddModel(new MvModelUnit.TColMd("col-status2", new MvModelUnit.TStrMd("[Make a choice]")), true);
          cmd = ((MvModelUnit.TColMd)(object)( gmd.GetModelWithAddress("caption")));
          if( !(cmd==null)) {
            // The row count comes from the "caption" column before cmd is reused for the new
            // "col-status2" column; with 3 caption entries, 3 cells are added.
            int iNrCol = cmd.ModelCount();
            cmd = ((MvModelUnit.TColMd)(object)( gmd.GetModelWithAddress("col-status2")));
            if( !(cmd==null)) {
              for(int iCol = 0;iCol <= iNrCol - 1;iCol ++){
                cmd.AddModel(new MvModelUnit.TStrMd("col-status2", "[Make a choice]"), true);
              }//for
            }
          }
        }
      }
    }
    // it is the tree item whose children are renamed and copied, and ito is the item that receives
    // the copies.
    it = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{A1AB470D-15B5-482E-A2FE-DB8C4354257B}", sto);
    ito = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{69AF2BA9-F6DD-408F-85A4-E263D430262B}", sto);
    if( !(it==null)) { 
      for(i = 0;i <= it.ModelCount() - 1;i ++){

        // Only children of type TReportToWp get the new caption; children of other types keep
        // theirs.
        if( it.GetModel(i) is MvNavigationTreeUnit.TReportToWp)  ((MvNavigationTreeUnit.TReportToWp)(object)( it.GetModel(i))).Caption = "Engasjementbrev";
      }//for
      // The work paper categories change only when the source item was found, because this loop is
      // inside its null check.
      for(i = 0;i <= sto.WpModelManager.ModelsCount - 1;i ++){

        attr = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(sto.WpModelManager[i]);
        // SameText ignores case, so "avtalebrev" and "AVTALEBREV" also become "Engasjementbrev".
        if( Borland.Vcl.Units.SysUtils.SameText(attr.Category, "Avtalebrev"))  attr.Category = "Engasjementbrev";//er avtalebrev
      }//for

      // The child count is read once and kept in i; the copies go into ito, so the loop over it
      // sees a fixed count.
      i = it.ModelCount();
      if( !(ito==null)) for(i1 = 0;i1 <= i - 1;i1 ++){
        // Each copy is made after the renaming above, so copied report items carry the caption
        // "Engasjementbrev". The children in it are not removed.
        nmd = ((MvModelUnit.TModelManager)(object)( sto.ModelManager)).DuplicateByStreaming(((MvNavigationTreeUnit.TItemMd)(object)( it.GetModel(i1))),  "");
        // The owner is set before the copy is added to ito. If ito was not found, no copies are
        // made.
        nmd.Owner = ((MvModelUnit.TMd)(object)( ito));
        ito.AddModel(nmd, true);
      }//for
    }
    // Runs even when the source item was not found, after any renaming and copying above.
    MoveConnectedWpTo(sto, new string[]{ "Engasjementbrev"}, "Engasjementbrev");
  }
}

}
