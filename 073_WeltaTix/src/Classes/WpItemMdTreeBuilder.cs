/*
 * Rebuilds the navigation tree's entries for word-processor and document-generator models from the
 * storage unit's two model managers. UpdateAll first removes every TWpItemMd node from the tree
 * recursively. BuildAllWpItemMds then gathers the models into a SortedList keyed by category, with
 * each bucket kept in order by InsertInCategoryList. MoveCategoryListIntoTree turns each bucket
 * into TWpItemMd children under a matching category node. DataUpdated only sets buildNeeded, and
 * ValidateBuild runs the rebuild later, so several data changes cost a single rebuild.
 */
namespace WeltaTix.Classes { 
  using System;
  using System.Collections.Generic;
  using AuditBasicUnit;
  using AuditStorageUnit;
  using AuditWpTemplateAttributeUnit;
  using AuditWpAttributeUnit;
  using AuditWpRoutinesUnit;
  using DataModelTypes;
  using LogNetUnit;
  using MvAuditStepModelsUnit;
  using MvNavigationTreeUnit;
  using MvModelUnit;
  using WordProcessorModelUnit;
  using DocumentGeneratorModelUnit;
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using WpItemMdTreeBuilderInterfaceUnit;

  public class WpItemMdTreeBuilder : IWpItemMdTreeBuilder {
    private string cDocumentCategory = "Dokument";
    private string cCategoryOfAuditReport = "Revisionsberättelser";
    private TAuditStorageUnit auditStorageUnit = null;
    /// <summary>
    /// Set by DataUpdated and cleared only after UpdateAll finishes; if the rebuild throws, the
    /// flag stays set and the next ValidateBuild tries again.
    /// </summary>
    private bool buildNeeded = false;

    public WpItemMdTreeBuilder(TAuditStorageUnit auditStorageUnit) {
      this.auditStorageUnit = auditStorageUnit;
    }

    public void UpdateAll() {
      Log.Msg("{56E5AAE9-C02D-4C33-8C2B-163D79979952}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpItemMdTreeBuilder.UpdateAll");
      // Old entries are removed before building so that re-added models are not duplicated in the
      // tree.
      RemoveAll(auditStorageUnit.GetTreeModel(false));
      BuildAllWpItemMds();
      buildNeeded = false;
      Log.Msg("{730D2919-4D03-4235-B2BF-10FA251589B8}", TLogLevel.llNormal, TLogType.ltInfo, "WpItemMdTreeBuilder.UpdateAll =>");
    }

    public void ValidateBuild() {
      // In noUI mode nothing is rebuilt and the flag stays set.
      if (!App.auditApp.AppStatusSet.Contains(TAppStatus.noUI) && buildNeeded) UpdateAll();
    }

    public void DataUpdated() {
      buildNeeded = true;
    }

    /// <summary>
    /// Walks children from last to first so DeleteModel does not shift the indices still to be
    /// visited. TWpItemMd children are deleted and other children are searched recursively. A child
    /// that is not a TItemMd becomes null through the as-cast, and the recursive call then does
    /// nothing.
    /// </summary>
    private void RemoveAll(TItemMd startItemMd) {
      if (startItemMd != null) {
        for (int i = startItemMd.ModelCount() - 1; i >= 0; i--) {
          if (startItemMd.GetModel(i) is TWpItemMd) startItemMd.DeleteModel(i, false);
          else RemoveAll(startItemMd.GetModel(i) as TItemMd);
        }
      }
    }
    
    /// <summary>
    /// The SortedList uses the default string comparer, so categories reach the tree in that sorted
    /// order.
    /// </summary>
    private void BuildAllWpItemMds() {
      SortedList<string, List<object>> categoryList = new SortedList<string, List<object>>();

      //DocumentGeneratorModels
      for (int i = 0; i < auditStorageUnit.DgdModelManager.ModelsCount; i++) {
        TDocumentGeneratorModel dgm = auditStorageUnit.DgdModelManager[i];
        InsertInCategoryList(categoryList, dgm);
      }
      //WordProcessorModels
      for (int i = 0; i < auditStorageUnit.WpModelManager.ModelsCount; i++) {
        TWordProcessorModel wpm = auditStorageUnit.WpModelManager[i];
        //Do not add wp model connected to wp template
        if (!TWpRoutines.IsWpConnectedToTemplate(wpm)) InsertInCategoryList(categoryList, wpm);
      }

      MoveCategoryListIntoTree(categoryList);
    }

    /// <summary>
    /// Returns the bucket for the category, creating and registering an empty one on first use, so
    /// callers always get a list held in categoryList. The category must not be null, because
    /// SortedList throws on a null key.
    /// </summary>
    private List<object> GetCategoryList(SortedList<string, List<object>> categoryList, string category) {
      int index = categoryList.IndexOfKey(category);
      if (index >= 0) return categoryList.Values[index];
      else {
        List<object> categoryItemList = new List<object>();
        categoryList.Add(category, categoryItemList);
        return categoryItemList;
      }
    }

    /// <summary>
    /// Inserts the model before the first bucket element it should precede, so each bucket stays
    /// ordered. Generator models come first, by Identifier ascending. Word-processor models follow,
    /// with those connected to a financial year first, by FinancialYearIndex then Identifier, and
    /// then the rest by Identifier. Equal keys go after existing ones, so ties keep arrival order.
    /// </summary>
    private void InsertInCategoryList(SortedList<string, List<object>> categoryList, object model) {
      TDocumentGeneratorModel dgModel = null;
      TWordProcessorModel wpModel = null;
      TAuditWpTemplateAttribute templateAttribute = null;
      TAuditWpAttribute auditWpAttribute = null;
      List<object> catList;
      string uniqueGuid, title;
    
      if (model is TDocumentGeneratorModel) {
        dgModel = (TDocumentGeneratorModel)model;
        templateAttribute = TWpRoutines.GetWpTemplateAttribute(dgModel);
        catList = GetCategoryList(categoryList, templateAttribute.Category);
        uniqueGuid = templateAttribute.UniqueGuid;
        title = dgModel.Title;
      }
      else {
        wpModel = (TWordProcessorModel)model;
        auditWpAttribute = TWpRoutines.GetWpAttribute(wpModel);
        catList = GetCategoryList(categoryList, auditWpAttribute.Category);
        uniqueGuid = auditWpAttribute.UniqueGuid;
        title = wpModel.Title;
      }

      for (int i = 0; i < catList.Count; i++){
        // A generator model goes before the first word-processor model, which keeps all generator
        // models ahead of them.
        if (dgModel != null && catList[i] is TWordProcessorModel){
          catList.Insert(i, model);
          return;
        }

        if (dgModel != null && catList[i] is TDocumentGeneratorModel) {
          if (dgModel.Identifier < ((TDocumentGeneratorModel)catList[i]).Identifier) {
            catList.Insert(i, model);
            return;
          }
        }
        else {
          // Word-processor models never precede generator models, so generator entries are
          // skipped.
          if (wpModel != null && catList[i] is TDocumentGeneratorModel) continue;
          
          // Only word-processor models reach this point, so the cast holds.
          TWordProcessorModel catWpModel = (TWordProcessorModel)catList[i];
          TAuditWpAttribute catAttribute = TWpRoutines.GetWpAttribute(catWpModel);
          
          // Example: a new model with year index 0 and Identifier 7 is compared with an existing
          // one with year index 0 and Identifier 9. Both are connected and share the index, and 7
          // < 9, so it is inserted at i. A connected model always goes before an unconnected one.
          if ((auditWpAttribute.IsConnectedToFinancialYear && !catAttribute.IsConnectedToFinancialYear) ||
            ((auditWpAttribute.IsConnectedToFinancialYear == catAttribute.IsConnectedToFinancialYear) &&
             (!auditWpAttribute.IsConnectedToFinancialYear) && (wpModel.Identifier < catWpModel.Identifier)) ||
            ((auditWpAttribute.IsConnectedToFinancialYear == catAttribute.IsConnectedToFinancialYear) &&
             (auditWpAttribute.IsConnectedToFinancialYear) && (auditWpAttribute.FinancialYearIndex < catAttribute.FinancialYearIndex)) ||
            ((auditWpAttribute.IsConnectedToFinancialYear == catAttribute.IsConnectedToFinancialYear) &&
             (auditWpAttribute.IsConnectedToFinancialYear) && (auditWpAttribute.FinancialYearIndex == catAttribute.FinancialYearIndex) &&
             (wpModel.Identifier < catWpModel.Identifier))) {
              catList.Insert(i, model);
              return;
          }
        }
      }

      // Reached when no element should follow the model, which includes an empty bucket.
      catList.Add(model);
    }

    /// <summary>
    /// Models in the audit-report category or in the empty category never get a tree node, because
    /// those buckets are skipped.
    /// </summary>
    private void MoveCategoryListIntoTree(SortedList<string, List<object>> categoryList) {
      for (int i = 0; i < categoryList.Count; i++) {
        string category = categoryList.Keys[i];
        if (category.Equals(cCategoryOfAuditReport)) continue;
        
        if (category.Equals("")) continue;

        // When no node carries the category name, a new category node is created under the fixed
        // node found by GUID. If that node is missing, the whole rebuild aborts with an exception.
        TItemMd itemMd = TItemMd.FindNodeItem(category, auditStorageUnit);
        if (itemMd == null) {
          itemMd = TItemMd.FindItemMdFromGuid("{EF160FA0-8ECC-40CF-A323-206547B6E51F}", auditStorageUnit);
          if (itemMd == null) throw new Exception("Internal error: cReport_GUID do not exist in navigation tree");
          itemMd = itemMd.AddModel(new TItemMd(category, TAuditBasic.CreateGUID(false), true, false, false, TVisible.Default), true) as TItemMd;
          itemMd.AmountOfDocumentation = WpDocumentationSet();
        }

        // The as-cast on the AddModel result can give null, and the bucket is then dropped.
        if (itemMd != null) {          
          List<object> dgWpItemsInCategory = categoryList.Values[i];
          // Wrappers are added in bucket order, so the ordering from InsertInCategoryList becomes
          // the child order.
          foreach (object dgWp in dgWpItemsInCategory){
            TWpItemMd dgWpItemMd;
            if (dgWp is TDocumentGeneratorModel) dgWpItemMd = new TWpItemMd((TDocumentGeneratorModel)dgWp);
            else dgWpItemMd = new TWpItemMd((TWordProcessorModel)dgWp);

            dgWpItemMd.AmountOfDocumentation = WpDocumentationSet();
            itemMd.AddModel(dgWpItemMd, true);
          }
        }
      }
    }

    /// <summary>
    /// The same flag combination is given to new category nodes and to every entry.
    /// </summary>
    private TAmountOfDocumentationSet WpDocumentationSet() {
      return TAmountOfDocumentationSet.ElectronicDocumentation | TAmountOfDocumentationSet.AuditStepDocumentation | TAmountOfDocumentationSet.OtherDocumentation;
    }
  }
}
