namespace DelfViewUnit {

using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataModelTypes;

[Borland.Delphi.TUnitNameAttribute("DelfViewUnit")]
public class TDelfViewCommands {
  public TDelfViewCommands(TDelfView aView) {
    FView = aView;
  }
  // /*** Methods ***/
  public void DoDeleteKey() {
    if (FView.FCurrentControl != null) {
      FView.FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccDeleteKey, null);
    };
  } // DoDeleteKey
  public void DoInsertKey() {
    if (FView.FCurrentControl != null) {
      FView.FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccInsertKey, null);
    };
  } // DoInsertKey
  public void DoEditKey() {
    if (FView.FCurrentControl != null) {
      FView.FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccEditKey, null);
    };
  } // DoEditKey
  /// <summary>
  /// A pending ask-for-focus request is dropped first so it cannot steal focus after this explicit
  /// move. If the field is not found or refuses focus, focus falls back to the first selectable
  /// control.
  /// </summary>
  public void ChangeField(int FieldNo) {
    DelfControlUnit.IDelfControl Found;
    ControlOwnerUnit.TControlOwnerCommandQueue.RemoveCommand(FView, ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus);
    // The control is looked up by the X part of the field number, while FocusControl gets the full
    // number.
    Found = FView.FNavigator.FindControl(MelneDex.TFieldNoRec.GetX((uint)FieldNo));
    if (Found == null || !FView.FocusControl(Found, (uint)FieldNo)) {
      FView.FocusFirstSelectableControl();
    };
  } // ChangeField
  public void ProcessCurrentField() {
    FView.ProcessCurrField();
  } // ProcessCurrentField
  public bool IsEditing() {
    return (FView.FCurrentControl != null) && FView.FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccGetEditMode, null);
  } // IsEditing
  public void SetEndlessHeader(uint FieldNo, string Text) {
    // set the endless header associated to the endless grid
    DelfControlUnit.IDelfControl Found;
    // The parameter object is freed right after the synchronous DoCommand call, so the control
    // must not keep it.
    DelfControlCommandParams.TSetEndlessHeaderParam Param;
    Found = FView.FNavigator.FindControl((ushort)FieldNo);
    if (Found != null) {
      Param = new DelfControlCommandParams.TSetEndlessHeaderParam(FieldNo , Text);
      Found.DoCommand(DelfControlUnit.TDelfControlCommand.dccSetEndlessHeader, Param);
      Param.Free();
    };
  } // SetEndlessHeader
  /// <summary>
  /// After a confirmed zoom the page is left and processed as inactive, then the active page is
  /// reassigned to itself so it is built again at the new zoom.
  /// </summary>
  public void SelectZoom() {
    // user can select the required zoom
    if (Zoom.TZoomDlg.Execute(true)) {
      FView.Bridge.PostSelectPage();
      FView.Bridge.set_FormActive(false);
      FView.Bridge.PostProcPage();
      FView.ActivePage = FView.ActivePage;
    }
  } // SelectZoom
  /// <summary>
  /// Returns the field bounds in screen coordinates, or an all-zero rectangle when the field is not
  /// on this view.
  /// </summary>
  public TRect GetFieldRect(uint FieldNo) {
    TRect result;
    DelfControlUnit.IDelfControl Found;
    Found = FView.FNavigator.FindControl((ushort)FieldNo);
    if (Found != null) {
      result = ((TControl)Found.GetInstance()).BoundsRect;
      result.TopLeft = FView.ClientToScreen(result.TopLeft);
      result.BottomRight = FView.ClientToScreen(result.BottomRight);
    } else
    {
      result = Types.Rect(0, 0, 0, 0);
    };
    return result;
  } // GetFieldRect
  public void ShowFieldNote(ushort FieldNo) {
    DelfControlUnit.IDelfControl Found;
    DelfModelManagerUnit.TDelfModelManager ModelManager;
    DelfControlCommandParams.TShowFieldNoteParam Param;
    Found = FView.FNavigator.FindControl(FieldNo);
    if (Found != null) {
      // The note's transfer type and print handlers come from the owning model manager's settings.
      ModelManager = (DelfModelManagerUnit.TDelfModelManager)((DelfModelUnit.TDelfModel)FView.GetModel()).ModelManager;
      Param = new DelfControlCommandParams.TShowFieldNoteParam(ModelManager.Settings.FieldNotesTransferType , ModelManager.Settings.get_OnPrintFieldNote() , ModelManager.Settings.get_OnPrintFieldNoteHeader());
      Found.DoCommand(DelfControlUnit.TDelfControlCommand.dccShowFieldNote, Param);
      Param.Free();
    };
  } // ShowFieldNote
  public void ShowFieldNote() {
    if (FView.FCurrentControl != null) {
      ShowFieldNote((ushort)FView.FCurrentControl.GetFieldNo());
    };
  } // ShowFieldNote
  public uint GetCurrentField(ref DelfAddressUnit.IDelfAddress Address) {
    return FView.Bridge.GetCurrentField(ref Address);
  } // GetCurrentField
  public string GetCurrentPageId(ref DelfAddressUnit.IDelfAddress Address) {
    return FView.Bridge.GetCurrentPageId(ref Address);
  } // GetCurrentPageId
  public string GetCurrentFormId(ref DelfAddressUnit.IDelfAddress Address) {
    return FView.Bridge.GetCurrentFormId(ref Address);
  } // GetCurrentFormId
  public int GetCurrentPageIndex() {
    return FView.Bridge.GetPageIndex();
  } // GetCurrentPageIndex
  public void PrevNextPageExists(ref bool PrevExist, ref bool NextExist) {
    FView.Bridge.PrevNextPageExists(ref PrevExist, ref NextExist);
  } // PrevNextPageExists
  public void SwitchPage(bool MoveForward) {
    FView.SwitchPage(MoveForward);
  } // SwitchPage
  public void ToggleForcedUnlock() {
    FView.FNavigator.ToggleForcedUnlock();
  } // ToggleForcedUnlock
  public bool IsForcedUnlock() {
    return FView.FNavigator.ForcedUnlock;
  } // IsForcedUnlock
  /// <summary>
  /// Only field controls can be transfer fields; any other control kind, or no control, gives
  /// false.
  /// </summary>
  public bool IsTransferField() {
    bool result;
    DelfControlUnit.IDelfControl C;
    Object Found;
    result = false;
    Found = FView.FNavigator.FindControl((ushort)FView.GetCurrentFieldNo());
    if (Found != null) {
      C = (DelfControlUnit.IDelfControl)Found;
      Found = C.GetInstance();
      if (Found is Ctlfield.TFieldCtrl) {
        result = (Found as Ctlfield.TFieldCtrl).IsTransferField;
      };
    };
    return result;
  } // IsTransferField
  public void ToggleShowFieldInfo() {
    ProcessCurrentField();
    FView.FNavigator.ToggleShowFieldInfo();
    FView.UpdateCaption();
  } // ToggleShowFieldInfo
  public void SelectFirstPage() {
    FView.SelectFirstPage();
    FView.FocusFirstSelectableControl();
  } // SelectFirstPage
  public void SelectLastPage() {
    FView.SelectLastPage();
    FView.FocusFirstSelectableControl();
  } // SelectLastPage
  /// <summary>
  /// The button press is queued rather than run directly, so it takes effect after the current
  /// message is handled.
  /// </summary>
  public void SimulateButtonPressed(ushort Command) {
    DelfControlUnit.IDelfControl Ctrl = default(DelfControlUnit.IDelfControl);
    if (FView.FNavigator.FindBtnWithCommand(ref Ctrl, Command)) {
      DelfControlUnit.TDelfControlCommandQueue.Post(Ctrl, DelfControlUnit.TDelfControlCommand.dccButtonPressed, null);
    };
  } // SimulateButtonPressed
  public bool IsButtonEnabled(int ButtonCommand) {
    bool result;
    DelfControlUnit.IDelfControl Ctrl = default(DelfControlUnit.IDelfControl);
    if (FView.FNavigator.FindBtnWithCommand(ref Ctrl, (ushort)ButtonCommand)) {
      result = Ctrl.DoCommand(DelfControlUnit.TDelfControlCommand.dccIsEnabled, null);
    } else {
      result = false;
    };
    return result;
  } // IsButtonEnabled
  /// <summary>
  /// Opens the calendar popup just under the field, 10 pixels in from its left edge, seeded with
  /// Date. Returns 0 when the field is not found or the picked text does not parse as a date.
  /// </summary>
  [return: Borland.Delphi.TDate]
  public TDateTime DateFromDatePanel(ushort FieldNo, [Borland.Delphi.TDate] TDateTime Date) {
    TDateTime result;
    DelfControlUnit.IDelfControl Ctrl;
    TRect R;
    TPoint P;
    string DateStr;
    result = (TDateTime)0;
    Ctrl = FView.FNavigator.FindControl(FieldNo);
    if (Ctrl != null) {
      R = ((TControl)Ctrl.GetInstance()).BoundsRect;
      P.X = R.Left + 10;
      R = ((TControl)Ctrl.GetInstance()).BoundsRect;
      P.Y = R.Bottom;
      P = FView.ClientToScreen(P);
      // A date that cannot be formatted opens the picker with no preset date instead of failing.
      try {
        DateStr = SysUtils.DateToStr(Date);
      } catch (Exception) {
        DateStr = SysUtils.EmptyStr;
      }
      DatePickerFormUnit.TDatePickerForm.PickDate(P.X, P.Y, ref DateStr);
      // A cancelled or unparsable pick leaves the result at 0.
      try {
        result = SysUtils.StrToDate(DateStr);
      } catch (Exception) {
      }
    };
    return result;
  } // DateFromDatePanel
  public string GetHelpTopicId() {
    return FView.FFormProxy.HelpTopicId;
  } // GetHelpTopicId

  internal TDelfView FView = null;
} // end TDelfViewCommands
/// <summary>
/// Remembers enough of a form page (package, root, form, instance, page index) to open it again
/// later.
/// </summary>
class TDelfViewNavigator : ViewNavigatorUnit.TViewNavigator, System.IDisposable {
  public TDelfViewNavigator(DelfModelUnit.TDelfModel aModel, int aPageIndex, DelfViewOptionsUnit.TDelfViewOptions aOptions) {
    FPackage = aModel.FormAddress.Package;
    FRootId = aModel.RootId;
    FFormId = aModel.FormId;
    FInstance = aModel.Instance;
    // The options are cloned so this navigator owns its copy and can set its own page index.
    FOptions = aOptions.Clone();
    FOptions.PageIndex = aPageIndex;
  }
  public virtual void Dispose() {
    if (!Disposed_) {
      FOptions.Free();
      Disposed_ = true;
    }
  }
  // /*** Methods ***/
  public override bool IsValid() {
    return DelfFormsUnit.TDelfForms.FormExists(FPackage, FRootId, FFormId, FInstance);
  } // IsValid
  /// <summary>
  /// Two navigators are equal only when they point at the same form instance and the same page.
  /// </summary>
  public override bool Equal(ViewNavigatorUnit.TViewNavigator ViewNavigator) {
    TDelfViewNavigator Navigator;
    bool result = ViewNavigator is TDelfViewNavigator;
    if (result) {
      Navigator = (TDelfViewNavigator)ViewNavigator;
      result = Navigator.FPackage == FPackage && Navigator.FRootId == FRootId && Navigator.FFormId == FFormId && Navigator.FInstance == FInstance && Navigator.FOptions.PageIndex == FOptions.PageIndex;
    };
    return result;
  } // Equal
  public override void Go(ValsaRen.TMEPViewManager ViewManager) {
    DelfModelManagerUnit.TDelfModelManager ModelManager;
    DataModelTypes.IMEPModel Model;
    ModelManager = DelfModelManagerUnit.TDelfModelManager.FindModelManager(FRootId);
    Model = ModelManager.InsertModel(FFormId, FInstance);
    // Another clone is passed so the shown view never shares this navigator's options.
    ViewManager.ShowView(Model, FOptions.Clone());
  } // Go
  internal string FPackage = "";
  internal int FRootId = 0;
  internal string FFormId = "";
  internal int FInstance = 0;
  internal DelfViewOptionsUnit.TDelfViewOptions FOptions = null;
  protected internal bool Disposed_ = false;
} // end TDelfViewNavigator
#if UNIT_REPEAT // repeat of Units/DelfViewUnit.cs
static /* package private */ class Units {
  public static DelfViewUnit s = new DelfViewUnit();
  public class DelfViewUnit : UnitProgram {
    public DelfViewUnit() {
      { // initialization
        _Unit = this;
      } // unit initialization
    }
  }
}
#endif

} // namespace DelfViewUnit
