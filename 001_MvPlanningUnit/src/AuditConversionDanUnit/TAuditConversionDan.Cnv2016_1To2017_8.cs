/*
 * Upgrades a Danish audit document's model tree one step at a time by adding, resetting or
 * inserting models inside the tree held by AppStorageUnit, which each method casts to
 * TAuditStorageUnit. Targets are found either by address paths under "/root/years[1]/" through the
 * ModelManager, or by GUID through TItemMd.FindItemMdFromGuid and FindTreeNodeAndFormMd. Each
 * lookup is followed by a null check or a null-conditional call, so a target that is missing from
 * a document is skipped and the rest of the step still runs. The methods share no fields; the only
 * state they touch is the storage's model tree.
 */
namespace AuditConversionDanUnit {
  using AuditConversionUnit;
  using AuditStorageUnit;
  using Borland.Delphi;
  using CountrySpecificBaseUnit;
  using CountrySpecificDanUnit;
  using MvCompanyDescriptionUnit;
  using MvDocumentationGuideUnit;
  using MvFollowUpCheckListUnit;
  using MvFundamentalDataUnit;
  using MvModelUnit;
  using MvNavigationTreeUnit;

  public partial class TAuditConversionDan : TAuditConversion {

    /// <summary>
    /// Attaches the APTA test to one item, resets the documentation guide options, and then fills
    /// the materiality model with new checkbox and float fields while clearing its five amount
    /// fields.
    /// </summary>
    internal void Cnv2016_1_TO_2016_2()
    {

      TMd av;
      TFloatMd asdf;
      // The explicit cast throws InvalidCastException if AppStorageUnit is not a
      // TAuditStorageUnit, so every method here assumes audit storage.
      TAuditStorageUnit auditStorage = (TAuditStorageUnit)AppStorageUnit;

      // FindItemMdFromGuid yields null when the document has no item with this GUID, and in that
      // case no APTA test is added.
      TItemMd itemMd1 = TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", auditStorage);
      if (itemMd1 != null)
        CountrySpecificDanUnit.TDanCountrySpecific.AddAptaTestToItemMd(itemMd1);

      // väljer rätt dok.guidestatus i det nyskapade modellträdet
      TMvDocumentationGuideModel docGuideModel = TMvDocumentationGuideModel.GetDocumentationGuideModel(TMvDocumentationGuideModel.Meta.Instance, auditStorage, "/root/years[1]/");
      // The option set is assigned rather than combined, so any options already stored on the
      // model are replaced by amNone.
      docGuideModel.DocumentationOptions = TDocumentationOptionSet.amNone;

      // The materiality model is looked up by its full address from the tree root for the first
      // year, and everything below depends on it being present.
      av = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber");
      if (av != null)
      {
        // md is used only as a presence test: the new fields are added only when the key-amount
        // child already exists under the materiality model.
        TMd md = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber/key-amount-float-edit1");
        if (md != null)
        {
          // The five low-row and five high-row checkboxes are stored as string models holding
          // "false", not as TBoolMd, so code reading them must compare text.
          av.AddModel(new TStrMd("rowlow-checkbox1", "false"), true);
          av.AddModel(new TStrMd("rowlow-checkbox2", "false"), true);
          av.AddModel(new TStrMd("rowlow-checkbox3", "false"), true);
          av.AddModel(new TStrMd("rowlow-checkbox4", "false"), true);
          av.AddModel(new TStrMd("rowlow-checkbox5", "false"), true);
          av.AddModel(new TStrMd("rowhigh-checkbox1", "false"), true);
          av.AddModel(new TStrMd("rowhigh-checkbox2", "false"), true);
          av.AddModel(new TStrMd("rowhigh-checkbox3", "false"), true);
          av.AddModel(new TStrMd("rowhigh-checkbox4", "false"), true);
          av.AddModel(new TStrMd("rowhigh-checkbox5", "false"), true);
          // Every added float starts at 0 except the three percent fields, which get 60, 10 and
          // 100.
          av.AddModel(new TFloatMd("avarage-sum", 0), true);
          av.AddModel(new TFloatMd("percent-float-edit0", 60), true);
          av.AddModel(new TFloatMd("percent-float-edit2", 10), true);
          av.AddModel(new TFloatMd("percent-float-edit3", 100), true);
          av.AddModel(new TFloatMd("limit-balance-sheet-item-onkey-calc", 0), true);
          av.AddModel(new TFloatMd("classification-error-onkey-calc", 0), true);
          av.AddModel(new TFloatMd("distribution-amount-single-post-onkey-calc", 0), true);
          av.AddModel(new TFloatMd("limit-balance-sheet-item-onkey", 0), true);
          av.AddModel(new TFloatMd("classification-error-onkey", 0), true);
          av.AddModel(new TFloatMd("distribution-amount-single-post-onkey", 0), true);

          // The explicit cast passes null through, so a missing child is skipped by the check; a
          // child with this address that is not a TFloatMd would make the cast throw.
          asdf = (TFloatMd)av.GetModelWithAddress("amount-float-edit1");
          if (asdf != null)
            asdf.Clear();

          asdf = (TFloatMd)av.GetModelWithAddress("amount-float-edit2");
          if (asdf != null)
            asdf.Clear();

          asdf = (TFloatMd)av.GetModelWithAddress("amount-float-edit3");
          if (asdf != null)
            asdf.Clear();

          asdf = (TFloatMd)av.GetModelWithAddress("amount-float-edit4");
          if (asdf != null)
            asdf.Clear();

          asdf = (TFloatMd)av.GetModelWithAddress("amount-float-edit5");
          if (asdf != null)
            asdf.Clear();
        }
      }
    }

    /// <summary>
    /// Removes duplicated account claims and then adds three "use-…-onkey" checkbox flags next to
    /// the three "-onkey" float fields that Cnv2016_1_TO_2016_2 adds, under the same materiality
    /// presence test.
    /// </summary>
    internal void Cnv2016_2_TO_2017_1()
    {

      TMd av;
      TAuditStorageUnit auditStorage = (TAuditStorageUnit)AppStorageUnit;

      // This cleanup runs unconditionally and before the materiality lookup, so it happens even
      // when the materiality model is missing.
      RemoveDuplicatedAccountClaims();

      av = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber");
      if (av != null)
      {
        // variabeln nyttjas blott för att undersöka om bryggan finns
        TMd md = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber/key-amount-float-edit1");
        if (md != null)
        {

          // om bryggan finns måste rutan också göras; rekommenderad
          // startvärde är alltid False
          av.AddModel(new TStrMd("use-limit-balance-sheet-item-onkey-checkbox", "false"), true);
          av.AddModel(new TStrMd("use-distribution-amount-single-post-onkey-checkbox", "false"), true);
          av.AddModel(new TStrMd("use-classification-error-onkey-checkbox", "false"), true);
        }
      }
    }

    /// <summary>
    /// Finds one form by GUID and adds a text field for special legal requirements plus two boolean
    /// flags to that form.
    /// </summary>
    internal void Cnv2017_1_TO_2017_3()
    {

      TAuditStorageUnit auditStorage = (TAuditStorageUnit)AppStorageUnit;
      TItemMd temdItemMd;
      TMd av;

      // Uppdatera intygs blanketter med eventuellt inögda särredovisningar
      FindTreeNodeAndFormMd("{4B69C0E4-8799-4A16-9C77-BC56FDD51DE0}", out temdItemMd, out av);
      // Only the form model from the out parameter is checked; the tree item returned alongside it
      // is not used.
      if (av != null)
      {
        // These three AddModel calls pass false as the second argument, whereas the materiality
        // steps above pass true.
        av.AddModel(new TStrMd("special-legal-requirements", ""), false);
        av.AddModel(new TBoolMd("add-to-pm-special-legal-requirements", false, true), false);
        av.AddModel(new TBoolMd("add-to-letter-special-legal-requirements", false, true), false);
      }

    }

    /// <summary>
    /// Inserts a customer-knowledge form into one tree item, and then adds engagement text models
    /// and one flag to the merged shared code form.
    /// </summary>
    internal void Cnv2017_5_TO_2017_6()
    {
      // lägg till ny kundkendskabstabel
      TItemMd amatemdItemMd;
      TAuditStorageUnit store = (TAuditStorageUnit)AppStorageUnit;

      amatemdItemMd = TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", store);
      // With the null-conditional call, a missing item skips the whole InsertModel call, including
      // construction of the new form item and the SetAmountOfDocumentation call in its argument.
      amatemdItemMd?.InsertModel(1, CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(
                                           CountrySpecificDanUnit.TDanCountrySpecific.Meta.Instance,
                                           new TMvFormItemMd(TMd.ClassName(MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel.Meta.Instance),
                                                         "Kundekendskab", 1503, "{ACF9A4BD-3D3B-424A-858E-AE157D57DC9E}", false, false, TItemType.itManual, true),
                                           TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);

      // lägg till förenklade engagementsgemensamma textmodeller
      TItemMd itemMd;
      TMd mergedAndSharedCodeModel;

      FindTreeNodeAndFormMd("{656F7A03-B3A7-4188-886B-44272FFDA8EF}", out itemMd, out mergedAndSharedCodeModel);
      if (mergedAndSharedCodeModel != null)
      {
        // AddEngagementTextModels2017_6 receives both the located form model and the store; the
        // extra flag is added only when that form was found.
        TMvSharedCodeModel.AddEngagementTextModels2017_6(mergedAndSharedCodeModel, store);
        // This TBoolMd is built with two arguments, whereas the other flags in this file pass a
        // third argument of true.
        mergedAndSharedCodeModel.AddModel(new TBoolMd("add-cond-C1-2-to-pm-to-limited-customer", false), false);
      }
    }

    /// <summary>
    /// Adds file-import tracking fields to the fundamental data model, two follow-up grids to the
    /// follow-up checklist, an "add-to-modified-conclusion" flag to 34 forms, and two new checklist
    /// items to two tree items.
    /// </summary>
    internal void Cnv2017_6_TO_2017_8()
    {
      TMd mainmd;
      TItemMd itemMd, itemMd1;

      TAuditStorageUnit store = (TAuditStorageUnit)AppStorageUnit;

      // The fundamental data model for the first year is fetched through its meta instance; when
      // it is null, none of the five import fields is added.
      mainmd = TMvFundamentalDataModel.GetFundamentalModel(TMvFundamentalDataModel.Meta.Instance, store, "/root/years[1]/");
      if (mainmd != null)
      {
        mainmd.AddModel(new TBoolMd("closing-acc_rowmanager-file-import-executedbybk", false, true), true);
        // The three date models start at 0, and the file name starts empty.
        mainmd.AddModel(new TDateMd("closing-acc-rowmanager-date-of-file-import-dateedit", 0), true);
        mainmd.AddModel(new TDateMd("closing-acc-accmanager-date-of-file-import-dateedit", 0), true);
        mainmd.AddModel(new TDateMd("closing-acc-fundamentaldata-date-of-file-import-dateedit", 0), true);
        mainmd.AddModel(new TStrMd("closing-acc-file-name-edit", ""), true);
      }

      TGridMd endlessGridMd;
      // The checklist's tree item is located by its meta instance and HardCodedFormId; when the
      // item is not found, neither grid is created.
      TMvFormItemMd followUpChckListItemMd = ((TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(TMvFollowUpCheckListModel.Meta.Instance, TMvFollowUpCheckListModel.Meta.Instance.HardCodedFormId());
      if (followUpChckListItemMd != null)
      {
        TMd followUpChckListModel = TMvFollowUpCheckListModel.GetFollowUpCheckListModel(TMvFollowUpCheckListModel.Meta.Instance, followUpChckListItemMd);
        if (followUpChckListModel != null)
        {
          // The "managment" grid gets six columns. Only the caption and col-note cells carry their
          // own names; the other four cells are string models with empty names.
          endlessGridMd = new TGridMd("followup-endless-managment");
          endlessGridMd.AddModel(new TColMd("caption", new TStrMd("caption", "")), true);
          endlessGridMd.AddModel(new TColMd("col-note", new TStrMd("col-note", "")), true);
          endlessGridMd.AddModel(new TColMd("col-letter", new TStrMd("", "")), true);
          endlessGridMd.AddModel(new TColMd("col-ref", new TStrMd("", "")), true);
          endlessGridMd.AddModel(new TColMd("col-status", new TStrMd("", "")), true);
          endlessGridMd.AddModel(new TColMd("col-clear", new TStrMd("", "")), true);
          // The variable is reassigned to the second grid only after the first grid has been
          // passed to AddModel.
          followUpChckListModel.AddModel(endlessGridMd, true);

          // The "modified" grid has the same columns as the first grid except col-letter, so it
          // has five columns.
          endlessGridMd = new TGridMd("followup-endless-modified");
          endlessGridMd.AddModel(new TColMd("caption", new TStrMd("caption", "")), true);
          endlessGridMd.AddModel(new TColMd("col-note", new TStrMd("col-note", "")), true);
          endlessGridMd.AddModel(new TColMd("col-ref", new TStrMd("", "")), true);
          endlessGridMd.AddModel(new TColMd("col-status", new TStrMd("", "")), true);
          endlessGridMd.AddModel(new TColMd("col-clear", new TStrMd("", "")), true);
          followUpChckListModel.AddModel(endlessGridMd, true);
        }
      }

      //lägg till "lägg till modifierad slutsats" i alla alla ersättningar

      FindTreeNodeAndFormMd("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{B676FE9A-B6BA-405B-AE30-208532140E1E}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{A26B0DE0-8A4C-4311-9C36-260A2276C2B1}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{361BE9C5-67E1-426A-BF68-34CD3F6B022E}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{BDBCCD50-7954-4878-A88F-69C27EDBAD40}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{2584CBFB-0729-415C-895F-66D5A01D16AB}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{5CD1BE06-040C-4383-8DAD-689450CB8ABB}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{A8BEE98D-3BFF-4F21-853E-502086E591C3}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{C89FD493-DCD3-4AD4-AA45-E3B49B42ED6A}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{27E11E41-4685-43A2-9F18-421870EE882B}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{2AEF1150-8E0B-43DE-BA53-7E99141242DD}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{597CFCA2-3C8C-469B-BE24-29CC16952328}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{FCC36502-C53E-4803-9DBE-66D441892874}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{EAF239D4-173E-45AC-8F05-166FBA40150E}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{156E615D-8DF3-4C68-A6F0-437A6A2D7490}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{5EAD21C7-93C0-483A-990A-9F41AFC70FCB}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{BDF32ABE-249C-4F91-9408-7025FE970B72}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{7C872534-1153-4ADC-A239-CC8F04C8D1DD}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{3C3C6CFC-6AB7-405C-9CB1-A4D4613FC103}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{FF23174C-3F32-4281-A72A-E76EC705FF5A}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{3F3396B9-AB68-44CA-B9F2-62BE6FD7B1F0}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{1AFF1A04-82C9-40A7-835D-5DB8E7E65569}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{B026C677-30F3-4C20-BF12-20F65BB69932}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
      FindTreeNodeAndFormMd("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", out itemMd1, out mainmd);
      if (mainmd != null)
        mainmd.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);


      //Follow-up liste med ny checklista för löpande arbete
      itemMd = TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", store);
      // All eight documentation-amount flags are set, so the item is marked for every amount of
      // documentation listed here, and the base country-specific meta instance is passed rather
      // than the Danish one.
      itemMd?.InsertModel(7, CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.Meta.Instance,
                                        new TItemMd("Tjekliste til årets arbejde", "{747A3CCB-EC1D-46F2-AAC2-A8F5E9AAF8E3}", true,
                                                    false, false, TVisible.vbYes),
                                        TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull |
                                        TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full |
                                        TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc), true);

      //Nærtstående parter
      itemMd = TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", store);
      itemMd?.InsertModel(15, CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.Meta.Instance,
                                        new TItemMd("Nærtstående parter", "{B46BDEA5-C224-4D19-B73F-17016C93E743}", true,
                                                  false, false, TVisible.vbYes),
                                        TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull |
                                        TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full |
                                        TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc), true);
    }

  }
}
