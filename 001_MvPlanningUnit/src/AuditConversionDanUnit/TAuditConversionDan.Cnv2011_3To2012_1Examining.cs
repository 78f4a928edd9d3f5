/*
 * Restructures the navigation tree and audit steps of an audit file in place, working on the tree
 * held by the store. It moves the children of the current-year examine node into a new
 * incoming-balance node and adds the 14C and 25 workpapers with their posts and steps. It then
 * gathers the children of the Complete node into a new general audit activities node and converts
 * a series of checklist forms. Items are moved by duplicating them through streaming, inserting
 * the copy and then removing or deleting the original. Many later edits address children by fixed
 * index, so each depends on the inserts made before it, and reordering the calls changes which
 * items get renamed.
 */
namespace AuditConversionDanUnit {
public partial class TAuditConversionDan : AuditConversionUnit.TAuditConversion {

  //OBS: Ikke helt identisk med AuditConversionScandiaUnit.TAuditConversionScandia.Cnv2011_3_TO_2012_1ExameningDataTree -> derfor er den kopieret og rettet til for Dan specifikke ændringer.
  internal void Cnv2011_3_TO_2012_1ExameningDataTree() {
    // The cast throws InvalidCastException if AppStorageUnit is not a TAuditStorageUnit. Every
    // later lookup and duplication goes through this store, and the ref calls below may replace
    // it.
    AuditStorageUnit.TAuditStorageUnit tmpStore = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
    // tmpItemMd and tmpCloneMd are reused by every copy loop below, and tmpItemMd also holds the
    // post list and the taxes appendix item.
    MvModelUnit.TMd tmpItemMd, tmpCloneMd;
    // Shared loop counter; two of the loops step it back after deleting a child.
    int i;

    //First reorganise tree:
    //* Movie incommingbalance from examine in closing to balance and accounts
    var tmpItemCurrentYearMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}" /*ExamineCurrentYearGuid*/, tmpStore);
    // Builds the new Incomming balance node with its own guid, wrapped by SetSmallDocumentation.
    // It is not in the tree yet: the current-year children are copied into it first, and it is
    // inserted under Balance only after the old node is removed.
    var tmpClonedMd = CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.MetaClass.Instance, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance), "Incomming balance", "Primobalance/førstegangsrevision", 1345, "{A26B0DE0-8A4C-4311-9C36-260A2276C2B1}", false, true, MvNavigationTreeUnit.TItemType.itNode, true, MvNavigationTreeUnit.TVisible.VisibleNone), true);
    //Add so IncommingBalance is at first position
    for (i = 0; i <= tmpItemCurrentYearMd.ModelCount() - 1; i++) {
      // The loop runs from 0 to ModelCount()-1, so a node with no children gives an empty new
      // node. Each child is duplicated rather than moved because the RemoveForm call after the
      // loop deletes the old node with its children; removing first would leave nothing to copy.
      tmpItemMd = (MvNavigationTreeUnit.TItemMd)tmpItemCurrentYearMd.GetModel(i);
      // The metaclass passed is read at run time from the store's own model manager, and the third
      // argument is an empty string.
      tmpCloneMd = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.GetMetaFromObject(tmpStore.ModelManager) as MvModelUnit.TModelManager.MetaClass, tmpItemMd, "");
      tmpClonedMd.AddModel(tmpCloneMd, true);
    }
    //Delete old Examine current year so only one incomming balance
    RemoveForm("{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}" /*ExamineCurrentYearGuid*/, "{9C791C62-77C3-458D-B0D4-23097D70C8AC}" /*BalanceGuid*/);
    //Add to Balance as first item
    var tmpItemBalanceMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9C791C62-77C3-458D-B0D4-23097D70C8AC}" /*BalanceGuid*/, tmpStore);
    // Index 0 makes the new node the first child of Balance. Only after this insert does the
    // following conversion run and the search lookup get rebuilt from the store's tree.
    tmpItemBalanceMd.InsertModel(0, tmpClonedMd, true);
    //Convert new newly created empty item
    //OBS: Bad fix MvIncommingBalanceObsolete has been a docucument before and therefore content. Assumed it is always empty so no concersion
    CnvTreeItemAndFormModel(MvIncommingBalanceUnit.TMvIncommingBalanceModel.MetaClass.Instance, "Incomming balance", "TMvIncommingBalanceDoc", MvIncommingBalanceUnit.TMvIncommingBalanceModel.MetaClass.Instance);
    //Store new tree
    RebuildClientSuperSearchLookUp(tmpStore.GetTreeModel(true));

    //- Move 14C (Og 25 ??) from Materelt to Forskrigt/restricted
    var item14CMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{A44FFE38-192F-4B74-B779-380571C73445}" /*Aktiver/Assets*/, tmpStore);
    // The 14C workpaper leaf goes in at index 2 of the Assets node, making it the third child.
    item14CMd.InsertModel(2, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.MetaClass.Instance, new MvNavigationTreeUnit.TWorkpaperItemMd("14C", ReTypes.TMvWorkPaperKind.wkNone, -1, "{D7316AAC-8590-4A89-927F-31AB2E01392F}", false, MvNavigationTreeUnit.TItemType.itLeaf, true), true), true);

    // The same guid, labelled Goodwill, is searched again further down as the source of the Taxes
    // child to move. Leaf 25 is inserted here as its third child.
    var item25Md = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4704DFF7-6B71-402F-939B-75BAA886EF20}" /*GoodwillGuid*/, tmpStore);
    item25Md.InsertModel(2, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.MetaClass.Instance, new MvNavigationTreeUnit.TWorkpaperItemMd("25", ReTypes.TMvWorkPaperKind.wkNone, -1, "{027EDBDC-04E1-400F-8489-8773462D9C30}", false, MvNavigationTreeUnit.TItemType.itLeaf, true), true), true);

    // Every post and step in this block depends on finding the post list for argument 1. If none
    // is found, none of them are created, while all tree edits before and after the block still
    // run.
    tmpItemMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(tmpStore, 1);
    if (tmpItemMd != null) {
      MvAuditStepModelsUnit.TPostMd tmpPost;

      tmpPost = new MvAuditStepModelsUnit.TPostMd("14C", "", "p1");
      // tmpStore is passed by ref, so if the helper assigns another store, every later lookup in
      // this method uses that one. The values 11 and 27 are passed through unchanged.
      CreateAndInsertNewPost(ref tmpStore, 11, tmpItemMd, tmpPost);

      tmpPost = new MvAuditStepModelsUnit.TPostMd("25", "", "p1");
      CreateAndInsertNewPost(ref tmpStore, 27, tmpItemMd, tmpPost);

      MvAuditStepModelsUnit.TStepMd tmpStep;
      // Each step carries a fixed guid, a title, an instruction text, the audit stage, a
      // comma-separated list of codes and further short codes. All steps here use the same stage,
      // "w2" target and trailing false flags.
      tmpStep = new MvAuditStepModelsUnit.TStepMd("{4AEC7FAA-B1CF-49B9-889D-670C755E14A3}" /*guid*/, "", "Indledende analyse og afstemninger", "Påse at relevante finanskonti er afstemt til underliggende regnskabsdokumentation og årsregnskabet.", MvAuditStepModelsUnit.TActiveStages.astAudit, "d4,d5", "t2", "o", false, false, false);
      // Steps are linked to their post by name, and both posts are created before any step is
      // added.
      CreateAndAddNewStep(ref tmpStore, "14C", tmpStep, "w2");

      tmpStep = new MvAuditStepModelsUnit.TStepMd("{1330EAEC-9805-471B-AF14-78413ED83FC8}" /*guid*/, "", "Eksistens og rettigheder", "Verificer eksistensen og rettigheden til svømmende og ikke-modtagede varer ved bekræftelser eller efterfølgende varemodtagelser og fakturaer eller en kombination af disse handlinger. Udvælg en stikprøve af nøgleposter og/eller et repræsentativt udvalg af åbenstående poster og afstem mod underliggende dokumentation, aftaler, kontrakter, fragtbreve og leverandørfakturaer. Undersøg evt. afgivede sikringsaktioner og garantier som underbygger posterne.", MvAuditStepModelsUnit.TActiveStages.astAudit, "d4,d3,d5", "t2", "o", false, false, false);
      CreateAndAddNewStep(ref tmpStore, "14C", tmpStep, "w2");

      // Differs from the other 14C steps in its longer code list and in using "e" where they use
      // "o".
      tmpStep = new MvAuditStepModelsUnit.TStepMd("{EE302965-A4B7-4EBA-AD64-01585F488BD1}" /*guid*/, "", "Eksterne bekræftelser", "Hvis eksterne bekræftelser indhentes interimt og verificeres i forbindelse med den løbende revision, gennemgå aktiviteter på kontiene frem mod årsafslutningen i et omfang som tilsvarer den kombinerede risikovurdering. Vurder om der skal indhentes yderligere bekræftelser fra tredjemand.", MvAuditStepModelsUnit.TActiveStages.astAudit, "d1,d7,d2,d3,d5", "t2", "e", false, false, false);
      CreateAndAddNewStep(ref tmpStore, "14C", tmpStep, "w2");

      tmpStep = new MvAuditStepModelsUnit.TStepMd("{9FE5BCC6-5743-4861-B716-FEE138F49E06}" /*guid*/, "", "Afgrænsning", "Kontrollér, at forudbetalinger fra leverandører ikke samtidigt indregnes under varebeholdninger, og/eller er bogført som omkostning i resultatregnskabet.", MvAuditStepModelsUnit.TActiveStages.astAudit, "d3", "t2", "o", false, false, false);
      CreateAndAddNewStep(ref tmpStore, "14C", tmpStep, "w2");

      tmpStep = new MvAuditStepModelsUnit.TStepMd("{DEE0556C-420D-4099-9BC7-DC23F55B984B}" /*guid*/, "", "Overbevisning fra andre revisionsområder", "Overbevisning fra indeks 14A og 14B.", MvAuditStepModelsUnit.TActiveStages.astAudit, "d4,d2,d3,d5", "t2", "o", false, false, false);
      CreateAndAddNewStep(ref tmpStore, "14C", tmpStep, "w2");

      // First step for post 25; it repeats the title and text of the first 14C step under a
      // different guid.
      tmpStep = new MvAuditStepModelsUnit.TStepMd("{65EA3DC6-B397-4434-91EE-3A59D1DB714E}" /*guid*/, "", "Indledende analyse og afstemninger", "Påse at relevante finanskonti er afstemt til underliggende regnskabsdokumentation og årsregnskabet.", MvAuditStepModelsUnit.TActiveStages.astAudit, "d4,d5", "t2", "o", false, false, false);
      CreateAndAddNewStep(ref tmpStore, "25", tmpStep, "w2");

      // Same title and text as the last 14C step but with a separate guid and an extra d9 code.
      tmpStep = new MvAuditStepModelsUnit.TStepMd("{3F25CEC5-EEEB-4323-9435-AB185BD4108A}" /*guid*/, "", "Overbevisning fra andre revisionsområder", "Overbevisning fra indeks 14A og 14B.", MvAuditStepModelsUnit.TActiveStages.astAudit, "d4,d2,d3,d5,d9", "t2", "o", false, false, false);
      CreateAndAddNewStep(ref tmpStore, "25", tmpStep, "w2");
    }



    //* Move Complete.. and Directors.. to General audit activities
    var tmpItemCompleteMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}" /*CompleteGuid*/, tmpStore);
    // Ten checklist forms are converted here, each with the checklist model class as both source
    // and target. These calls all run before the Complete node's children are copied below.
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "bookkeeping-act", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "money-laundering", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "evaluation-of-irregularity-and-errors", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "Communicating-audit-relationship", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "related-party", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "service-organization", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "using-other-experts-work", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "event-after-the-balance-sheet-date", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "going-on-concern", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "written-statement-from-the-board-of-directors", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);

    // tmpClonedMd is reused for a new General audit activities node with guid 361BE9C5. That guid
    // is used to look the node up again once it has been inserted.
    tmpClonedMd = CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.MetaClass.Instance, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance), "head", "Generelle revisionshandlinger", 1342, "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}", true, false, MvNavigationTreeUnit.TItemType.itNode, true, MvNavigationTreeUnit.TVisible.VisibleNone), true);
    //Remove old items  <item name="Oversigt over ændringer i regnskabslovgivningen" guid="{FCC36502-C53E-4803-9DBE-66D441892874}" kind="itLeaf">
    //<item name="Ledelsesberetning" guid="{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}" kind="itLeaf">
    //<item name="Særlige statslige revisioner" link="WConlyPages/Cmp69DBE70C8163453795E686DB0FD4E9B5.wml" guid="{EAF239D4-173E-45AC-8F05-166FBA40150E}" kind="itLeaf">
    RemoveForm("{FCC36502-C53E-4803-9DBE-66D441892874}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
    // These three removals happen before the Complete node's children are copied, so their guids
    // do not appear in the copies. All three guids are given to new leaves added to the General
    // audit activities node further down.
    RemoveForm("{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
    RemoveForm("{EAF239D4-173E-45AC-8F05-166FBA40150E}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
    //get remaning and add to new item
    for (i = 0; i <= tmpItemCompleteMd.ModelCount() - 1; i++) {
      // Copies each child still under Complete, in order, into the new node; after the three
      // removals these are all the children it has left.
      tmpItemMd = (MvNavigationTreeUnit.TItemMd)tmpItemCompleteMd.GetModel(i);
      if (((MvNavigationTreeUnit.TItemMd)tmpItemMd).Id != "{FCC36502-C53E-4803-9DBE-66D441892874}" || ((MvNavigationTreeUnit.TItemMd)tmpItemMd).Id != "{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}") {
        tmpCloneMd = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.GetMetaFromObject(tmpStore.ModelManager) as MvModelUnit.TModelManager.MetaClass, tmpItemMd, "");
        tmpClonedMd.AddModel(tmpCloneMd, true);
      }
    }
    //Delete old items
    RemoveForm("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}", "{9C791C62-77C3-458D-B0D4-23097D70C8AC}");
    //Add new item
    var tmpItemBrkMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9C791C62-77C3-458D-B0D4-23097D70C8AC}" /*BrkGuid*/, tmpStore);
    // Guid 9C791C62 is the node treated as Balance above, and Complete was just removed from it.
    // The new node goes in at index 3, the fourth child.
    tmpItemBrkMd.InsertModel(3, tmpClonedMd, true);

    // Looked up by its guid only after the insert above has put it into the tree.
    var itmAuditMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{361BE9C5-67E1-426A-BF68-34CD3F6B022E}" /*General audit activity guid*/, tmpStore);
    // The inserts at 0 and 1 push every copied Complete child down two places, and the three
    // AddModel calls append after them.
    itmAuditMd.InsertModel(0, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.MetaClass.Instance, new MvNavigationTreeUnit.TItemMd("Fuldstændighedsdokumentation", "{BDBCCD50-7954-4878-A88F-69C27EDBAD40}", true, false, false, MvNavigationTreeUnit.TVisible.VisibleNone), true), true);
    // Reuses guid BB1ADF6A, removed from Complete above, for a leaf with a new name and caption.
    itmAuditMd.InsertModel(1, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance), "directors-compliance-with-the-formalities", "Forvaltning/Ledelsens overholdelse af formalia", 0, "{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}", false, false, MvNavigationTreeUnit.TItemType.itLeaf, true, MvNavigationTreeUnit.TVisible.VisibleNone), true);
    // Reuses guid FCC36502 from the removals above for an appended leaf.
    itmAuditMd.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance), "panthers-securities-and-contingent-liabilities", "Eventualforpligtelser og sikkerhedsstillelser", 0, "{FCC36502-C53E-4803-9DBE-66D441892874}", false, false, MvNavigationTreeUnit.TItemType.itLeaf, true, MvNavigationTreeUnit.TVisible.VisibleNone), true);
    // Reuses guid EAF239D4 from the removals above.
    itmAuditMd.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance), "written-statement-from-the-board-of-directors", "Udtalelser fra ledelsen", 0, "{EAF239D4-173E-45AC-8F05-166FBA40150E}", false, false, MvNavigationTreeUnit.TItemType.itLeaf, true, MvNavigationTreeUnit.TVisible.VisibleNone), true);
    itmAuditMd.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance), "other-requirements", "Andre revisionsopgaver", 0, "{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", false, false, MvNavigationTreeUnit.TItemType.itLeaf, true, MvNavigationTreeUnit.TVisible.VisibleNone), true);

    //Change caption on items
    itmAuditMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{361BE9C5-67E1-426A-BF68-34CD3F6B022E}" /*General audit activity guid*/, tmpStore);
    // The caption indices count the two inserted items. Index 1 is the directors-compliance leaf
    // added above; 3, 4, 5, 7, 8 and 10 are copied Complete children shifted by two, so index 3 is
    // the second copied child. Changing the inserts above would rename other items.
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(1);
    tmpClonedMd.Caption = "Forvaltning/overvejelse af lovgivningen";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(3);
    tmpClonedMd.Caption = "Hvid-/sortvask af penge";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(4);
    tmpClonedMd.Caption = "Vurdering af besvigelser";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(5);
    tmpClonedMd.Caption = "Kommunikation af revisionsmæssige forhold";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(7);
    tmpClonedMd.Caption = "Anvendelse af IT-serviceleverandører";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(8);
    tmpClonedMd.Caption = "Anvendelse af andre revisorers/eksperters arbejde";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(10);
    tmpClonedMd.Caption = "Fortsat drift (going concern)";

    // Nine more checklist forms are converted in the same way, with the checklist class as both
    // source and target.
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "assesm-head", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "assesm", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "accounting-note", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "note", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "cashflow", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "koncern", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "assesm-company-a", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "assesm-company-b", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "assesm-company-c", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);


    //Move Fra regnskabsadfslutning til forskrieft
    //regnskabsafslutning div
    //<item name="Regnskabsafslutning" guid="{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}" kind="itPhase">
    //<item name="Regnskabsafslutning (FSCP)" link="WConlyPages/Cmp3135A06CA7B741069B73360F3A4A69BC.wml" guid="{BDF32ABE-249C-4F91-9408-7025FE970B72}" kind="itLeaf">
    //<item name="Ledelsesberetningen" guid="{CF2D7305-542E-4B78-837D-8A45D6790ED4}" kind="itLeaf">
    //<item name="Regnskabsopstilling" guid="{459E99F2-14DE-4A21-8D44-CFB72788A12C}" kind="itLeaf">
    //- Add
    itmAuditMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}" /*Accounts*/, tmpStore);
    // FSCP becomes the first child of the Accounts node. The index 9 used for the XBRL leaf is
    // counted after that insert.
    itmAuditMd.InsertModel(0, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance), "fscp", "Regnskabsafslutning (FSCP)", 0, "{BDF32ABE-249C-4F91-9408-7025FE970B72}", false, false, MvNavigationTreeUnit.TItemType.itLeaf, true, MvNavigationTreeUnit.TVisible.VisibleNone), true);
    itmAuditMd.InsertModel(9, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance), "terms-of-submission", "Indsendelse af årsregnskab via XBRL", 0, "{1AFF1A04-82C9-40A7-835D-5DB8E7E65569}", false, false, MvNavigationTreeUnit.TItemType.itLeaf, true, MvNavigationTreeUnit.TVisible.VisibleNone), true);
    //- Change captions
    itmAuditMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}" /*Accounts*/, tmpStore);
    // Because of the insert at 0, indices 4 and 5 now hold what were children 3 and 4 before it.
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(4);
    tmpClonedMd.Caption = "Ledelsesberetningen";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(5);
    tmpClonedMd.Caption = "Regnskabsopstilling";
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "accounts-head", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);
    CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance, "accounts-detail", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaClass.Instance);

    //Add Hensatte forpligtelser til Egenkapital og forpligtelser
    itmAuditMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{B4224842-8B43-4D38-BEF1-70F556350083}" /*Equities and liabilities*/, tmpStore);
    // The Hensatte forpligtelser node is created here so that the Taxes move below can find it by
    // guid B6E9A1BA.
    itmAuditMd.InsertModel(5, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.MetaClass.Instance, new MvNavigationTreeUnit.TItemMd("Hensatte forpligtelser", "{B6E9A1BA-DFE8-48F5-9461-A7672008793E}", true, false, false, MvNavigationTreeUnit.TVisible.VisibleNone), true), true);
    //Change caption on items
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(4);
    // Index 4 lies before insert position 5, so this caption lands on the same child it would have
    // hit before the insert.
    tmpClonedMd.Caption = "Kortfristede gældsforpligtelser";

    //DKAR_UI_10B
    itmAuditMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{ABD6BF3C-418B-4213-84BB-05C48B28C8B9}" /*Statement of income*/, tmpStore);
    //Change caption on items
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(1);
    // Nothing is inserted under the income statement node first, so indices 1, 4 and 5 refer to
    // its existing children.
    tmpClonedMd.Caption = "Omkostninger";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(4);
    tmpClonedMd.Caption = "Skatter";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)itmAuditMd.GetModel(5);
    tmpClonedMd.Caption = "Resultatdisponering";
    //Change captions on skatal liste
    tmpItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}" /*Taxes pendix*/, tmpStore);
    // Both the appendix node and its first child get new captions.
    tmpItemMd.Caption = "Gennemgang af skatteoplysninger";
    tmpClonedMd = (MvNavigationTreeUnit.TItemMd)tmpItemMd.GetModel(0);
    tmpClonedMd.Caption = "Detaljeret gennemgang";

    //Overflyt skatteberegning fra Regnskabsdiv til Hensatte forpligtelser sammen med tjek
    var smlItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4704DFF7-6B71-402F-939B-75BAA886EF20}" /*GoodwillGuid*/, tmpStore);
    // Moves every child with the Taxes guid from the node found by the goodwill guid to the end of
    // the new provisions node. Each child is copied by streaming first and then the original is
    // deleted.
    var tmpForpligteseMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{B6E9A1BA-DFE8-48F5-9461-A7672008793E}" /*Forpligtelser*/, tmpStore);
    for (i = 0; i <= smlItemMd.ModelCount() - 1; i++) {
      tmpItemMd = (MvNavigationTreeUnit.TItemMd)smlItemMd.GetModel(i);
      if (((MvNavigationTreeUnit.TItemMd)tmpItemMd).Id == "{56D87497-2F6D-409A-AE2A-958E9E6BA157}" /*Taxes*/) {
        tmpCloneMd = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.GetMetaFromObject(tmpStore.ModelManager) as MvModelUnit.TModelManager.MetaClass, tmpItemMd, "");
        tmpForpligteseMd.AddModel(tmpCloneMd, true);
        smlItemMd.DeleteModel(i, true);
        // Deleting shifts later children down by one, so i steps back and the child now at that
        // index is tested; ModelCount() is re-read on each pass. Example: for children [X, Taxes,
        // Y], at i=1 Taxes is copied and deleted, i drops to 0, the loop increments it to 1 and
        // then checks Y.
        i--;
      }
    }

    //overflyt Krediløfte til Rentebærende egenkapital
    smlItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{98CEEAE5-BA02-475E-A448-11B20D772FB2}" /*EquityOfInterestBearingGuid*/, tmpStore);
    // Uses the same copy-then-delete pattern, but the credit child goes to the front (index 0) of
    // the node with guid 3F86D237 rather than to the end.
    var tmpKreditMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{3F86D237-FA1E-4A17-8380-71DE018E12AA}" /*kredit*/, tmpStore);

    for (i = 0; i <= smlItemMd.ModelCount() - 1; i++) {
      tmpItemMd = (MvNavigationTreeUnit.TItemMd)smlItemMd.GetModel(i);
      if (((MvNavigationTreeUnit.TItemMd)tmpItemMd).Id == "{88B9C49F-F57D-43D4-B09F-0801838515F5}" /*Kredit*/) {
        tmpCloneMd = MvModelUnit.TModelManager.DuplicateByStreaming(Borland.Delphi.Units.System.GetMetaFromObject(tmpStore.ModelManager) as MvModelUnit.TModelManager.MetaClass, tmpItemMd, "");
        tmpKreditMd.InsertModel(0, tmpCloneMd, true);
        smlItemMd.DeleteModel(i, true);
        i--;
      }
    }

  }
}
}
