/*
 * Upgrades an audit file's stored data from the 2011_3 layout to the 2012_1 layout, as part of the
 * partial TAuditConversionDan class. From2011_3_TO_2012_1 is the entry step: it converts the
 * navigation tree stage by stage, adds new data fields, sets the law-type metadata and finally
 * converts the routine descriptions. Every method casts AppStorageUnit to TAuditStorageUnit and
 * edits that one storage in place. Tree nodes (TItemMd) are found by GUID, and data models are
 * found by address under "/root/years[1]/". The remaining methods are separate steps: they prune
 * and add account claims, fill empty documentation levels, and move the transaction analysis group
 * in the tree.
 */
using System;
using System.Windows.Forms;
using Borland;
using Borland.Delphi;
using Borland.Vcl.Classes;
using MvModelUnit;
using MvAuditStepModelsUnit;
using MvNavigationTreeUnit;
using Borland.Vcl;
using BaseAppStorageUnit;
using MvSummaryReviewUnit;
using MvRoutineDescriptionUnit;
using MvCompanyDescriptionUnit;
using MvPlanningUnit;
using NavigationViewTypesUnit;

namespace AuditConversionDanUnit
{
  public partial class TAuditConversionDan : AuditConversionUnit.TAuditConversion
  {
    
    /// <summary>
    /// Re-registers the conclusion-stage tree items and forms, adds a follow-up form and a hidden
    /// quality-review form to the summary group, then renames the stage and four of the group's
    /// children.
    /// </summary>
    internal void Cnv2011_3_TO_2012_1ConclusionDataTree()
    {
      TItemMd item;
      AuditStorageUnit.TAuditStorageUnit auditStorage;
      TMd xItem;
      
      auditStorage = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

      // Each call passes a tree-model meta, a form id, the document class name and a form-model
      // meta. The form id comes either from HardCodedFormId() or from a literal; the four diagram
      // calls below share their metas and differ only in form id.
      CnvTreeItemAndFormModel(MvSummaryReviewUnit.TMvSummaryReviewHeadModel.MetaTMvSummaryReviewHeadModel.Instance, MvSummaryReviewUnit.TMvSummaryReviewHeadModel.MetaTMvSummaryReviewHeadModel.Instance.HardCodedFormId(), "TMvSummaryReviewHeadDoc", MvSummaryReviewUnit.TMvSummaryReviewModel.MetaTMvSummaryReviewModel.Instance); // versionsafe

      CnvTreeItemAndFormModel(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.MetaTMvErrorNotationSummaryModel.Instance, "total-error", "TMvErrorNotationSummaryDoc", MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.MetaTMvErrorNotationSummaryModel.Instance); // versionsafe
        
      CnvTreeItemAndFormModel(MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.MetaTMvKeyRatioSummaryReviewModel.Instance, MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.MetaTMvKeyRatioSummaryReviewModel.Instance.HardCodedFormId(), "TMvKeyRatioSummaryReviewDoc", MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.MetaTMvKeyRatioSummaryReviewModel.Instance); // versionsafe
        
      CnvTreeItemAndFormModel(MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model.MetaTMvDiagram_AnalysisHead_Model.Instance, "graph-conclusion-head", "TMvDiagram_AnalysisHeadDoc", MvDiagram_AnalysisUnit.TMvDiagram_AnalysisModel.MetaTMvDiagram_AnalysisModel.Instance); // versionsafe

      CnvTreeItemAndFormModel(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MetaTMvDiagram_Analysis_Model.Instance, "graph1-conclusion", "TMvDiagram_AnalysisDoc", MvDiagram_AnalysisUnit.TMvDiagram_AnalysisModel.MetaTMvDiagram_AnalysisModel.Instance); // versionsafe

      CnvTreeItemAndFormModel(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MetaTMvDiagram_Analysis_Model.Instance, "graph2-conclusion", "TMvDiagram_AnalysisDoc", MvDiagram_AnalysisUnit.TMvDiagram_AnalysisModel.MetaTMvDiagram_AnalysisModel.Instance); // versionsafe

      CnvTreeItemAndFormModel(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MetaTMvDiagram_Analysis_Model.Instance, "graph3-conclusion", "TMvDiagram_AnalysisDoc", MvDiagram_AnalysisUnit.TMvDiagram_AnalysisModel.MetaTMvDiagram_AnalysisModel.Instance); // versionsafe

      CnvTreeItemAndFormModel(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MetaTMvDiagram_Analysis_Model.Instance, "graph4-conclusion", "TMvDiagram_AnalysisDoc", MvDiagram_AnalysisUnit.TMvDiagram_AnalysisModel.MetaTMvDiagram_AnalysisModel.Instance); // versionsafe

      CnvTreeItemAndFormModel(MvSummaryReviewUnit.TMvSummaryReviewOneModel.MetaTMvSummaryReviewOneModel.Instance, MvSummaryReviewUnit.TMvSummaryReviewOneModel.MetaTMvSummaryReviewOneModel.Instance.HardCodedFormId(), "TMvSummaryReviewOneDoc", MvSummaryReviewUnit.TMvSummaryReviewModel.MetaTMvSummaryReviewModel.Instance); // versionsafe

      // The group found by this GUID is reused for the insert at index 5. Inserting at index 3
      // moves the children that were at index 3 and above up by one.
      item = TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", auditStorage);
      item.InsertModel(3, new TMvFormItemMd(TMd.ClassName(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.MetaTMvFollowUpCheckListModel.Instance), "followup", "Oppfølging", 1491, "{445C7733-B13B-49FC-B6DA-447E7C66E8C3}", false, false, MvNavigationTreeUnit.TItemType.itField, true, MvNavigationTreeUnit.TVisible.visYes), true);

      CnvTreeItemAndFormModel(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaTGenericCheckListModel.Instance, "reviewing-audit-summery", "TGenericCheckListDoc", GenericCheckListDocumentUnit.TGenericCheckListModel.MetaTGenericCheckListModel.Instance); // versionsafe

      // This insert runs after the one at index 3, so index 5 counts that new child. The form is
      // created with visNo and passed through SetSmallDocumentation before it is inserted.
      item.InsertModel(5, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.MetaTBaseCountrySpecific.Instance, new TMvFormItemMd(TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaTGenericCheckListModel.Instance), "reviewing-review-summery", "Kvalitetssikring af udført review (ISRE 2400)", 0, "{8B4F301B-8736-4BB4-A505-897B71739BE5}", false, false, MvNavigationTreeUnit.TItemType.itScript, true, MvNavigationTreeUnit.TVisible.visNo), true), true); // versionsafe

      item = TItemMd.FindItemMdFromGuid("{F470ED0C-8625-4BEA-9F87-8BCF4744B179}", auditStorage);
      item.Caption = "Konklusion"; // versionsafe

      // Fetched again because item was reassigned to the stage node at 56.
      item = TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", auditStorage);
      item.Caption = "Sammenfatning af udført arbejde"; // versionsafe

      // Indices refer to the children as they stand after both inserts, so index 3 is the
      // follow-up form added above, and its caption "Oppfølging" is replaced at 69. Each index
      // must hold a TItemMd, because `as` returns null for any other type and the next line
      // dereferences the result.
      xItem = item.GetModel(0) as TItemMd; // unsafe
      xItem.Caption = "Opsummering af fejl og afvigelser"; // versionsafe

      xItem = item.GetModel(2) as TItemMd; // unsafe
      xItem.Caption = "Sammenfattende memo"; // versionsafe

      xItem = item.GetModel(3) as TItemMd; // unsafe
      xItem.Caption = "Opfølgning"; // versionsafe

      xItem = item.GetModel(4) as TItemMd; // unsafe
      xItem.Caption = "Kvalitetssikring af udført revision (ISA 220)"; // versionsafe
    }

    /// <summary>
    /// Re-registers the Danish audit report item and form in the reporting stage and removes one
    /// form, identified by the two GUIDs passed to RemoveForm.
    /// </summary>
    internal void Cnv2011_3_TO_2012_1ReportingDataTree()
    {
      AuditStorageUnit.TAuditStorageUnit auditStorage;

      auditStorage = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

      CnvTreeItemAndFormModel(AuditReportDanDocumentUnit.TMvAuditReportDanModel.MetaTMvAuditReportDanModel.Instance, "audit-report-data", "TMvAuditReportDanDoc", AuditReportDanDocumentUnit.TMvAuditReportDanModel.MetaTMvAuditReportDanModel.Instance); // versionsafe
      RemoveForm("{0BA1FE78-3FCF-47F7-BA04-7398AF05D752}", "{EF160FA0-8ECC-40CF-A323-206547B6E51F}");
    }

    /// <summary>
    /// Runs AccountBalanceRoutineDescription for each of nine routine areas, in order, with this
    /// conversion object.
    /// </summary>
    internal void Cnv2011_3_TO_2012_1RoutineDescription()
    {
        AccountBalanceRoutineDescription(this, "PURCHASE");
        AccountBalanceRoutineDescription(this, "SALE");
        AccountBalanceRoutineDescription(this, "SALARY");
        AccountBalanceRoutineDescription(this, "STOCK");
        AccountBalanceRoutineDescription(this, "WORK-IN-PROGRESS");
        AccountBalanceRoutineDescription(this, "PAYMENT");
        AccountBalanceRoutineDescription(this, "OTHER");
        AccountBalanceRoutineDescription(this, "ACCOUNTING");
        AccountBalanceRoutineDescription(this, "IT-PROCESS");
    }

    /// <summary>
    /// Adds the 2012_1 fields to existing data models, copies planning text into the new summary
    /// fields, and removes claims "d8" and "d10" from every audit post. Each lookup may return
    /// null, and in that case its block is skipped.
    /// </summary>
    internal void Cnv2011_3_TO_2012_1NewModelItems()
    {
      int index;
      TAccountClaim accountClaim; 
      TPostMd post; 
      TMvCompanyDescriptionModel companyDescription;
      TMd materialityNumber;
      TMvRoutineDescriptionModel routineDescription, considerDescription;
      TMd postTypeModel;
      TMvSummaryReviewModel summaryReview;
      TMvPlanningModel planning; 

      AuditStorageUnit.TAuditStorageUnit auditStorage;
      auditStorage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);

      // Every lookup in this method reads the same "/root/years[1]/" node, so only that year is
      // converted.
      routineDescription = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.MetaTMvRoutineDescriptionModel.Instance, auditStorage, @"/root/years[1]/", "head");
      if (routineDescription != null)
      {
          // The "consider" description gives the initial conclusion memo. When it exists it must
          // contain a "conclusion-memo" TStrMd, because mdOrg.Value is read without a null check.
          // When it is missing, the string "false" is used instead.
          considerDescription = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.MetaTMvRoutineDescriptionModel.Instance, auditStorage, @"/root/years[1]/", "consider");
          if (considerDescription != null)
          {
              TStrMd mdOrg = considerDescription.GetModelWithAddress( "conclusion-memo") as TStrMd;
              routineDescription.AddModel( new TStrMd( "conclusion-memo", mdOrg.Value), true);
          } else     
              routineDescription.AddModel( new TStrMd( "conclusion-memo", "false"), true);
          
          routineDescription.AddModel( new TStrMd( "conclusion-last-year", ""), true);
          routineDescription.AddModel( new TBoolMd( "add-to-pm-concl", false, true), true);
          routineDescription.AddModel( new TBoolMd( "add-to-letter-concl", false, true), true);
          // The grid declares two columns, a string memo and a boolean checkbox. Its rows start
          // out empty.
          TGridMd grid = new TGridMd("applications-fillin");
          grid.AddModel( new TColMd("application-memo", new TStrMd("", "")), true);
          grid.AddModel( new TColMd("effective-checkbox", new TBoolMd("", false, true)), true);
          routineDescription.AddModel( grid, true);
      }

      // Adds a free-text "other" entry and its pm/letter flags to the materiality model, and only
      // when that model is present.
      materialityNumber = TMvCompanyDescriptionModel.GetMaterialityNumberModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, auditStorage, @"/root/years[1]/");
      if (materialityNumber != null)
      {
          materialityNumber.AddModel(new TStrMd("other"), true);
          materialityNumber.AddModel(new TBoolMd("add-to-pm-other", false, true), true);
          materialityNumber.AddModel(new TBoolMd("add-to-letter-other", false, true), true);
      }

      summaryReview = TMvSummaryReviewModel.GetSummaryModel(TMvSummaryReviewModel.MetaTMvSummaryReviewModel.Instance, auditStorage, @"/root/years[1]/", "Summary Review" );
      if (summaryReview != null) {
        summaryReview.AddModel(new TStrMd("meeting-notes" ), true);
        summaryReview.AddModel(new TStrMd( "changesandupdates-memo" ), true);
      }

      // Adds four empty text fields to the "Summary" planning model. The copies further down write
      // into "risk", "evaluation" and "budget"; "selection" is left empty.
      planning = TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.MetaTMvPlanningModel.Instance, auditStorage, @"/root/years[1]/", "Summary");
      if (planning != null)
      {
        planning.AddModel(new TStrMd("risk"), true);
        planning.AddModel(new TStrMd("evaluation"), true);
        planning.AddModel(new TStrMd("selection"), true); 
        planning.AddModel(new TStrMd("budget" ), true);
      }

      // Adds two memos and ten pm/letter flag pairs, one without a suffix and nine suffixed 1 to
      // 9, all starting as false.
      companyDescription = TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, auditStorage, @"/root/years[1]/", "bookkeeping-principles");
      if (companyDescription != null)
      {
        companyDescription.AddModel(new TStrMd("accounttext-memo", ""), true);
        companyDescription.AddModel(new TStrMd("unusualtext-memo", ""), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description1", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description1", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description2", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description2", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description3", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description3", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description4", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description4", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description5", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description5", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description6", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description6", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description7", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description7", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description8", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description8", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-pm-description9", false, true), true);
        companyDescription.AddModel(new TBoolMd("add-to-letter-description9", false, true), true);
      }
      
      companyDescription = TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, auditStorage, @"/root/years[1]/", "KeyRatio");
      if (companyDescription != null)
      {
        companyDescription.AddModel( new TDateMd( "date1"), true);
        companyDescription.AddModel( new TDateMd( "date2"), true);
        companyDescription.AddModel( new TDateMd( "date3"), true);
        companyDescription.AddModel( new TDateMd( "date4"), true);
      }

      //Look for text in selection to copy to summary
      TMd auditPostList;
      TMvPlanningModel summaryPlanning,selectionPlanning;
      // Both variables come from the identical call, so the first copy below reads and writes
      // inside the same "Summary" model, moving "inherred-risk-on-annual-report" into "risk".
      summaryPlanning = TMvPlanningModel.GetPlanningModel(TMvSummaryPlanningModel.MetaTMvSummaryPlanningModel.Instance, auditStorage, @"/root/years[1]/", "Summary");
      selectionPlanning = TMvPlanningModel.GetPlanningModel(TMvSummaryPlanningModel.MetaTMvSummaryPlanningModel.Instance, auditStorage, @"/root/years[1]/", "Summary");

      TStrMd summaryRisk,selectionRisk;
      if (selectionPlanning != null)
      {
          selectionRisk =(TStrMd) selectionPlanning.GetModelWithAddress("inherred-risk-on-annual-report");
          // summaryPlanning is not null-checked here. The guard on selectionPlanning covers it
          // only because the two come from the same lookup.
          summaryRisk = (TStrMd) summaryPlanning.GetModelWithAddress("risk");
          // The copy happens only when the source field exists. The target field must exist and
          // must be a TStrMd, or the cast and the assignment throw.
          if (selectionRisk != null)
              summaryRisk.Value = selectionRisk.Value;
      }

      // Copies the "Selection" planning text "descript" into the summary "evaluation" field.
      selectionPlanning = TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.MetaTMvPlanningModel.Instance, auditStorage, @"/root/years[1]/", "Selection");
      if (selectionPlanning != null && summaryPlanning != null)
      {
          selectionRisk = (TStrMd)selectionPlanning.GetModelWithAddress("descript");
          summaryRisk = (TStrMd)summaryPlanning.GetModelWithAddress("evaluation");
          if (selectionRisk != null)
              summaryRisk.Value = selectionRisk.Value;
      }

      // Copies the "budget" planning "annotations" into the summary "budget" field.
      selectionPlanning = TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.MetaTMvPlanningModel.Instance, auditStorage, @"/root/years[1]/", "budget");
      if (selectionPlanning != null && summaryPlanning != null)
      {
          selectionRisk = (TStrMd)selectionPlanning.GetModelWithAddress("annotations");
          summaryRisk = (TStrMd)summaryPlanning.GetModelWithAddress("budget");
          if (selectionRisk != null)
              summaryRisk.Value = selectionRisk.Value;
      }
   
      // Update post type models
      // See if there are any old models that have been depricated and should be deleted .
      auditPostList = TAuditStepHandler.FindAuditPostList(auditStorage, 1);
      // Covers every post in the list returned for year 1. The loop condition reads ModelCount() -
      // 1, so an empty list runs no iterations.
      if (auditPostList != null)
      {
        for (int i = 0; i <= auditPostList.ModelCount() - 1; i++)
        {
           post = (TPostMd)auditPostList.GetModel(i); 
           postTypeModel = TAuditStepHandler.FindPostTypeModel(AppStorageUnit, post.Id, 1);
          
            // The loop walks backwards so that Delete(index) shifts only claims that were already
            // checked. With claims [d8, d9, d10], it removes index 2, keeps index 1 and removes
            // index 0, leaving [d9].
            for (index = post.AccountClaimList.Count - 1; index >= 0; index--)
            {
                accountClaim = post.AccountClaimList[index];
                // CompareOrdinal is exact and case-sensitive, so "D8" would not match.
                if (string.CompareOrdinal(accountClaim.PostTypeItemRef, "d8") == 0)
                {
                    post.AccountClaimList.Delete(index);
                } else if (string.CompareOrdinal(accountClaim.PostTypeItemRef, "d10") == 0)
                {
                    post.AccountClaimList.Delete(index);
                }
            }
        }
      }
    }

    /// <summary>
    /// Removes account claims "d8", "d10" and "d11" from every post, makes sure each post has a
    /// "d9" claim, and then deletes the matching rows from the template grid "p1". The template
    /// must contain "post-type-list" with a "p1" entry, because neither lookup is null-checked
    /// before use.
    /// </summary>
    internal void ConvertRegnskapspaastander()
    {
        TPostMd post; 
        bool found;
        int index;

        AuditStorageUnit.TAuditStorageUnit auditStorage;
        auditStorage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);

        TMd auditPostList;
        TMd postTypeModel;
        TMd postTypes;

        auditPostList = TAuditStepHandler.FindAuditPostList(auditStorage, 1);
        TMd template = TAuditStepHandler.FindAuditStepTemplate(auditStorage);
        postTypes = template.FindModel("post-type-list", false);

        index = postTypes.ModelCount();

        TMd gridMd = postTypes.GetModelWithAddress("p1");
        index = gridMd.ModelCount();
        found = false;

        // All edits, including the grid deletions at 333, happen only when the post list exists.
        if (auditPostList != null)
        {
            for (int i = 0; i <= auditPostList.ModelCount() - 1; i++)
            {
                post = (TPostMd)auditPostList.GetModel(i); 
                postTypeModel = TAuditStepHandler.FindPostTypeModel(AppStorageUnit, post.Id, 1);
                
                // Only the first min(grid rows, claims) positions are checked. Example: with 12
                // grid rows and 9 claims, index becomes 9 and the loop runs from 8 to 0. With 5
                // rows and 9 claims, it runs from 4 to 0, so claims at positions 5 to 8 are not
                // checked.
                if (gridMd.ModelCount() > post.AccountClaimList.Count)
                    index = post.AccountClaimList.Count;
                else
                    index = gridMd.ModelCount();

                // Walks backwards for the same reason as the earlier prune: each Delete shifts
                // only claims that were already checked.
                for (index = index - 1; index >= 0; index--)
                {
                    if (post.AccountClaimList.Count != 0)
                    if (post.AccountClaimList.Count != 0)
                    {
                        TAccountClaim accountClaim = post.AccountClaimList[index];
                        if (string.CompareOrdinal(accountClaim.PostTypeItemRef, "d8") == 0)
                        {
                            post.AccountClaimList.Delete(index);
                        } else if (string.CompareOrdinal(accountClaim.PostTypeItemRef, "d10") == 0)
                        {
                            post.AccountClaimList.Delete(index);
                        } else if (string.CompareOrdinal(accountClaim.PostTypeItemRef, "d11") == 0)
                        {
                            post.AccountClaimList.Delete(index);
                        }
                    }
                }
            }

            // The second pass runs after pruning, so it sees the reduced claim lists.
            for (int i = 0; i <= auditPostList.ModelCount() - 1; i++)
            {
                post = (TPostMd)auditPostList.GetModel(i);
                postTypeModel = TAuditStepHandler.FindPostTypeModel(AppStorageUnit, post.Id, 1);
                for (index = post.AccountClaimList.Count - 1; index >= 0; index--)
                {
                    if (post.AccountClaimList.Count != 0)
                    if (post.AccountClaimList.Count != 0)
                    {
                        TAccountClaim accountClaim = post.AccountClaimList[index];
                        if (string.CompareOrdinal(accountClaim.PostTypeItemRef, "d9") == 0)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                // found is cleared in both branches, so each post is judged on its own claims.
                // Without the reset, one post with "d9" would stop the claim from being added to
                // every post after it.
                if (found == false)
                {
                    // The new claim is created with irLow inherent risk, crAboveHigh control risk
                    // and an empty text.
                    post.AccountClaimList.Add(new TAccountClaim(post, "d9", false, TInherentRisk.irLow, TControlRisk.crAboveHigh, ""));
                    found = false;
                }
                else
                {
                    found = false;
                }
            }

            // The grid rows go last. The first pass uses gridMd.ModelCount() as its bound, so
            // deleting rows earlier would shrink the range of claims it checks.
            gridMd.DeleteModelIfExists("d8", true);
            gridMd.DeleteModelIfExists("d10", true);
            gridMd.DeleteModelIfExists("d11", true);
        }
    }

    /// <summary>
    /// Gives all seven documentation levels to work pages in two examining-stage groups whose level
    /// is still amEmpty, and to the account balance command item whatever its current level.
    /// </summary>
    internal void SetAmountOfDocOnWorkPagesIfEmpty()
    {
      TItemMd rootItem, examineGroupItem, toBeExamineGroupItem, item;
      AuditStorageUnit.TAuditStorageUnit auditStorage;

      auditStorage = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

      // The stage root is found by the text form of asExamening. Each group is then found inside
      // its parent by GUID and cast without a null check, so both nesting levels must exist.
      rootItem = TItemMd.FindProgramOrStageItemFromText(auditStorage.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asExamening));
      toBeExamineGroupItem = (TItemMd)rootItem.FindModel("{5163AF39-4E2B-4AF2-B5FB-C39530B9BEE1}", false);
      examineGroupItem = (TItemMd)toBeExamineGroupItem.FindModel("{C83351E8-03D9-4809-BB60-B80803644A98}", false);
      // Only direct children of the group are visited; items nested deeper keep their value.
      for (int i = 0; i <= examineGroupItem.ModelCount() - 1; i++)
      {
        item = (TItemMd)examineGroupItem.GetModel(i);
        // The check is for equality with amEmpty, so an item that already has any level, such as
        // amMinimal alone, is left unchanged.
        if (item.AmountOfDocumentation == TAmountOfDocumentationSet.amEmpty)
          item.AmountOfDocumentation = TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc; // versionsafe
      }

      toBeExamineGroupItem = (TItemMd)rootItem.FindModel("{1D5A7612-612A-4FFF-BAD7-EDF456CDB240}", false);
      examineGroupItem = (TItemMd)toBeExamineGroupItem.FindModel("{98CEEAE5-BA02-475E-A448-11B20D772FB2}", false);
      for (int i = 0; i <= examineGroupItem.ModelCount() - 1; i++)
      {
        item = (TItemMd)examineGroupItem.GetModel(i);
        if (item.AmountOfDocumentation == TAmountOfDocumentationSet.amEmpty)
          item.AmountOfDocumentation = TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc; // versionsafe
      }
      // This item is overwritten without any check, replacing whatever level it had.
      item = TCommandItemMd.FindItemMdFromCommandName("ShowAccountBalanceView", auditStorage);
      item.AmountOfDocumentation = TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc; // versionsafe
    }

    /// <summary>
    /// Adds an analysis head under the item found by GUID, attaches import control to it, and moves
    /// the "{4EBE44A8…}" group beneath that new head.
    /// </summary>
    internal void CreateNewAnalysisMd()
    {
      TItemMd toBeExmineTreeItem; 
      AuditStorageUnit.TAuditStorageUnit auditStorage;

      auditStorage = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

      toBeExmineTreeItem = TItemMd.FindItemMdFromGuid("{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", auditStorage);

      if (toBeExmineTreeItem != null)
      {
        var newItem = CountrySpecificDanUnit.TDanCountrySpecific.AddAnalysisHeadItemMd(toBeExmineTreeItem, true);
        CountrySpecificDanUnit.TDanCountrySpecific.AddImportControlToItemMd(newItem);

        // This lookup searches the tree model returned by GetTreeModel(true) rather than the
        // storage object itself.
        var conclItem = TItemMd.FindItemMdFromGuid("{4EBE44A8-E938-433C-9069-1461104F8648}", auditStorage.GetTreeModel(true));
        if (conclItem != null)
        {
          // The group is extracted before it is added, so it is never held by two owners at once.
          conclItem.Owner.ExtractModel(conclItem);
          newItem.AddModel(conclItem, true);  
        }
      }

      // These two rows are added even when the tree item above was not found.
      CountrySpecificDanUnit.TDanCountrySpecific.AddInventoryRow();
      CountrySpecificDanUnit.TDanCountrySpecific.AddEmployeeRow();
    }

    /// <summary>
    /// Renames the transaction analysis group and moves it to the first position under the analysis
    /// item. The rename happens even when the analysis item is missing, and in that case the group
    /// stays where it is.
    /// </summary>
    internal void MoveAndRenameTaTestPage()
    {
        TItemMd taGroupItem;
        AuditStorageUnit.TAuditStorageUnit auditStorage;

        auditStorage = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

        taGroupItem = TItemMd.FindItemMdFromGuid("{4EBE44A8-E938-433C-9069-1461104F8648}", auditStorage);

        if (taGroupItem != null)
        {
            taGroupItem.Caption = "Transaktionsanalyse - test af posteringer";
            
            var analysisItem = TItemMd.FindItemMdFromGuid("{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", auditStorage);
            if (analysisItem != null)
            {
                // The group is removed from its current owner first and then inserted at index 0,
                // ahead of the analysis item's existing children.
                taGroupItem.Owner.ExtractModel(taGroupItem);
                analysisItem.InsertModel(0, taGroupItem, true);
            }
        }
    }

    /// <summary>
    /// Runs the conversion steps in a fixed order: the five stage trees, then the new model fields,
    /// then the metadata and law type, and the routine descriptions last.
    /// </summary>
    internal void From2011_3_TO_2012_1(VersionUnit.TBuildVersion FileVersion)
    {
      AuditStorageUnit.TAuditStorageUnit auditStorage;

      auditStorage = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

      Cnv2011_3_TO_2012_1FundamentalDataTree();
      Cnv2011_3_TO_2012_1PlanningDataTree();
      Cnv2011_3_TO_2012_1ExameningDataTree();
      Cnv2011_3_TO_2012_1ConclusionDataTree();
      Cnv2011_3_TO_2012_1ReportingDataTree();
      // Runs after the tree conversions, so the tree edits are already in place when the data
      // models are changed.
      Cnv2011_3_TO_2012_1NewModelItems();
      // Records "DISA" as the used law type in the storage metadata.
      auditStorage.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUsedLawType, "DISA");

      TMd lawType;

      // A law value equal to "RS" is replaced by "ÅRL-RS". SameText compares without regard to
      // case, so "rs" is replaced too. The result is cast with `as TStrMd` and read without a type
      // check.
      lawType = TAuditStepHandler.FindAuditStepTemplateLawMd(auditStorage);
      if (lawType != null)
      if (Borland.Vcl.Units.SysUtils.SameText((lawType as TStrMd).Value, "RS"))
        (lawType as TStrMd).Value = "ÅRL-RS";

      // Routine descriptions are converted after all other steps.
      Cnv2011_3_TO_2012_1RoutineDescription();
    }

  }
}
