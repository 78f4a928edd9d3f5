/*
 * Holds a navigator item that remembers an audit-step view by storage unit id, year and post, and
 * can reopen it. It also holds a row type that pairs a header text with a step model and a height.
 * Go looks up the storage unit, has its audit manager insert the step model for the year and post,
 * and shows that model in the main form's view manager. IsValid performs the same storage-unit
 * lookup that Go depends on.
 */
using System.ComponentModel;
using Borland.Delphi;
using CYVEVIAModelUnit;
using CYVEVIANavigationUnit;
using MvAuditStepModelsUnit;
using AuditStorageUnit;

namespace MvAuditStepViewUnit {
  internal partial class TMvAuditStepDocumentNavigator : TMEPNavigatorItem {
    internal int FStorageUnitId;
    internal string FYear;
    internal string FPost;
    
    /// <summary>
    /// Only the year and post are copied from the model, so the navigator does not keep the model
    /// itself.
    /// </summary>
    public TMvAuditStepDocumentNavigator(int StorageUnitId, MvAuditStepUnit.TMvAuditStepModel MvAuditStepModel) {
      FStorageUnitId = StorageUnitId;
      FYear = MvAuditStepModel.Year;
      FPost = MvAuditStepModel.Post;
    }
    public override bool IsValid() {
      return AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(FStorageUnitId) != null;
    }
    /// <summary>
    /// Two navigators match only when both have this type and their post, year and storage unit id
    /// are all equal.
    /// </summary>
    public override bool Equal(TMEPNavigatorItem DocumentNavigator) {
      return DocumentNavigator is TMvAuditStepDocumentNavigator && (((DocumentNavigator as TMvAuditStepDocumentNavigator).FPost == FPost) && ((DocumentNavigator as TMvAuditStepDocumentNavigator).FYear == FYear) && ((DocumentNavigator as TMvAuditStepDocumentNavigator).FStorageUnitId == FStorageUnitId));
    }
    public override void Go() {
      // Go uses the found storage unit without a null check, so it relies on the lookup that
      // IsValid performs.
      TAuditStorageUnit AuditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(FStorageUnitId);
      TMEPModel MvAuditStepModel = AuditStorageUnit.AuditManager.InsertAuditStepModel(FYear, FPost);
      AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(MvAuditStepModel, null);
    }
    
  }

  
  internal partial class TRow {
    internal int FHeight;
    internal string FHeader;
    internal TStepMd FStepModel;
    
    [Browsable(false)]
    public int Height {
      get { return FHeight; }
      set { FHeight = value; }
    }
    [Browsable(false)]
    public string Header {
      get { return FHeader; }
    }
    [Browsable(false)]
    public TStepMd StepModel {
      get { return FStepModel; }
    }
    public TRow(string Header, TStepMd StepModel) {
      // The height starts at zero and is set later through the Height property.
      FHeight = 0;
      FHeader = Header;
      FStepModel = StepModel;
    }
    public void Free() {TObjectHelper.Free(this);}
  }
}
