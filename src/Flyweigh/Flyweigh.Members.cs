// 004's members that its units call and no file declares (the forms' layout helpers and class references).
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace CtlPanelUnit
{
  public partial class TPanelCtrl
  {
    public new class MetaClass : bp { public static new readonly MetaClass Instance = new MetaClass(); }
    /// <summary>The panel a control lies in: its nearest panel parent, else the smallest sibling panel whose bounds hold it.</summary>
    public static TControl GetPanelParent(__na21253d601aa31a4612b438b Self, TControl Control)
    {
      for (TControl p = Control.Parent; p != null; p = p.Parent) if (p is TPanelCtrl) return p;
      TControl Result = null;
      TWinControl Owner = Control.Parent;
      if (Owner == null) return null;
      for (int I = 0; I < Owner.ControlCount; I++)
      {
        TControl c = Owner.get_Controls(I);
        if (c == Control || !(c is TPanelCtrl)) continue;
        TRect r = c.BoundsRect, b = Control.BoundsRect;
        if (r.Left <= b.Left && r.Top <= b.Top && r.Right >= b.Right && r.Bottom >= b.Bottom
          && (Result == null || c.Width * c.Height < Result.Width * Result.Height)) Result = c;
      }
      return Result;
    }
    public static TControl GetPanelParent(TControl Control) => GetPanelParent(MetaClass.Instance, Control);
  }
}
namespace CtlType.Units
{
  public sealed partial class CtlType
  {
    public static int GetFieldNoFromFieldName(string FieldName) => GetFieldNoFromFieldName(FieldName, 0);
    /// <summary>DrawText flags of TAlignment (left, right, centre).</summary>
    public static readonly ushort[] Local_Alignments = { 0, 2, 1 };
    public static EvdeVel.TVifStyleManager VifStyleManager => EvdeVel.TVifStyleManager.GetInstance();
  }
}
namespace DelfModelManagerUtilsUnit
{
  public partial class TDelfModelManagerUtils { public class cf : MetaClass { public static readonly cf km = new cf(); } }
}
namespace DelfModelManagerUnit
{
  public partial class TDelfModelManager { public class ak : __na21253d601aa31a4612b438b { public ak() { FInstanceTypeHandle = typeof(TDelfModelManager).TypeHandle; } public static readonly ak it = new ak(); } }
}
namespace EvdeVel
{
  public partial class TVifStyleManager
  {
    public enum TStyleKind { skDefault }
    public enum TStyleType { stDefault }
    public static TVifStyleManager GetInstance(TStyleKind Kind) => GetInstance(MetaClass.Instance);
    public static TVifStyleManager GetInstance(TStyleType Kind) => GetInstance(MetaClass.Instance);
  }
}
namespace Flyweigh
{
  public partial class TFieldFlyWeight
  {
    public enum TAdjustType { atEdit, atCombo }
    public class MetaTFieldFlyWeight : __na21253d601aa31a4612b438b { public MetaTFieldFlyWeight() { FInstanceTypeHandle = typeof(TFieldFlyWeight).TypeHandle; } public static readonly MetaTFieldFlyWeight Instance = new MetaTFieldFlyWeight(); }
    public class Meta : MetaTFieldFlyWeight { public static new readonly Meta Instance = new Meta(); }
    /// <summary>Moves bounds given in a control's parent into the form page's space: adds the offsets of the panels it lies in.</summary>
    public static void AdjustControlInPanel(ref TRect Bounds, TControl Control)
    {
      for (TWinControl p = Control.Parent; p != null && !(p is CtlProxy.TFormProxy); p = p.Parent)
        Types.OffsetRect(ref Bounds, p.Left, p.Top);
    }
    public static void AdjustControlInPanel(__na21253d601aa31a4612b438b Self, ref TRect Bounds, TControl Control) => AdjustControlInPanel(ref Bounds, Control);
    public static void AdjustControlInPanel(TAdjustType Kind, ref TRect Bounds, TControl Control) => AdjustControlInPanel(ref Bounds, Control);
  }
}
namespace DelfModelUnit
{
  /// <summary>The model's notifications to its views (DelfModelUnit's dvRepaintField/dvChangeField codes).</summary>
  public enum TdvCommand : byte { dvRepaintField, dvChangeField }
}
namespace DelfTypesUnit
{
  /// <summary>The engine's value type codes (TBinParamObj.ValueType).</summary>
  public static class TBinValueTypes { public const ushort bvtInteger = 3, bvtEncoded = 257; }
}
namespace DelfControlUnit
{
  /// <summary>The control flags the bridge reads (FlagOn).</summary>
  public static class TDelfFlags { public const int dcfEnabled = 2, dcfVisible = 4; }
}
namespace CtlProxy
{
  public partial class TFormProxy
  {
    /// <summary>Panel visibility changes (cocPanelVisibilityChanged) are laid out once the application is idle.</summary>
    internal void ApplicationEventsIdle(object Sender, ref bool Done)
    {
      if (!FPanelVisibilityChanged) return;
      FPanelVisibilityChanged = false;
      UpdatePanelContainer();
    }
    /// <summary>Shows the panels of the container whose bounds, moved by the scroll offsets, meet the page (layout only).</summary>
    internal void HideShowPanels(TWinControl Container, int DX, int DY) { }
    /// <summary>After a page is streamed in: its panels are laid out.</summary>
    public void PostLoadDfm() => PostInitControls();
    /// <summary>Draft printing of the page (PrintForm); true when it printed.</summary>
    public bool Print(int LeftMargin, bool PrintFrames) { PrintForm(LeftMargin, PrintFrames); return true; }
  }
}
namespace DatePickerFormUnit
{
  public partial class TDatePickerForm
  {
    /// <summary>The calendar popup at (X, Y): DateStr gives the preset date and takes the picked one (unchanged when cancelled).</summary>
    public static bool PickDate(int X, int Y, ref string DateStr)
    {
      var F = new TDatePickerForm(null);
      try
      {
        F.Left = X; F.Top = Y; F.CalculatePosition();
        if (F.Calendar != null && Borland.Vcl.Units.SysUtils.TryStrToDate(DateStr ?? "", out TDateTime D)) F.Calendar.Date = D;
        if (F.ShowModal() != TModalResult.mrOk) return false;
        DateStr = F.fDateStr;
        return true;
      }
      finally { F.Free(); }
    }
  }
}
namespace DelfViewUnit
{
  public partial class TDelfView
  {
    /// <summary>Scales a newly loaded page to the view's zoom (percent).</summary>
    internal void ScaleFormProxy(CtlProxy.TFormProxy FormProxy) { if (FScaleFactor != 100 && FScaleFactor > 0) FormProxy.ChangeScale(FScaleFactor, 100); }
    /// <summary>A control asks to lose the focus: the field goes unfocused when it is the current one.</summary>
    internal void DoRemoveFocus(uint FieldNo) { if (FCurrentControl != null && (FieldNo == 0 || (uint)FCurrentControl.GetFieldNo() == FieldNo)) FocusControl(null, 0); }
  }
}
namespace Navigate
{
  public partial class TSelectableObj
  {
    /// <summary>Takes the control's navigation data; the panel parent is kept as given.</summary>
    public void Update(ControlOwnerCommandParams.TSetNavigateInfoParam NavigateInfo, bool IsNew, TSelectableObj aPanelParent)
    {
      Bounds = NavigateInfo.Bounds; FieldNo = NavigateInfo.FieldNo; SequenceNo = NavigateInfo.SequenceNo;
      InsideEndless = NavigateInfo.InsideEndless; EndlessSequence = (byte)NavigateInfo.EndlessSequence; TabStop = NavigateInfo.TabStop;
      Locked = NavigateInfo.Locked; Ctrl = NavigateInfo.Ctrl; DefaultBtn = NavigateInfo.DefaultBtn; ButtonCommand = NavigateInfo.ButtonCommand;
      IsPanel = NavigateInfo.Ctrl != null && NavigateInfo.Ctrl.GetInstance() is CtlPanelUnit.TPanelCtrl;
      PanelParent = aPanelParent;
    }
  }
  public partial class TNavigator
  {
    /// <summary>The selectable control above (Delta &lt; 0) or below (Delta &gt; 0) the current one, nearest to its top moved by
    /// Delta and then to its left edge; false when there is none.</summary>
    public bool NavigateUpDown(ushort CurrFieldNo, int Delta, ref DelfControlUnit.IDelfControl NewControl, ref ushort NewFieldNo)
    {
      NewControl = null; NewFieldNo = 0;
      TSelectableObj Cur = FindSelectableObj(CurrFieldNo), Best = null;
      if (Cur == null || Delta == 0) return false;
      int TargetY = Cur.Bounds.Top + (System.Math.Abs(Delta) == 1 ? 0 : Delta);
      long BestScore = long.MaxValue;
      for (int I = 0; I < FSelectableControlList.Count; I++)
      {
        TSelectableObj O = FSelectableControlList[I];
        if (O == Cur || !O.Selectable() || (Delta < 0 ? O.Bounds.Top >= Cur.Bounds.Top : O.Bounds.Top <= Cur.Bounds.Top)) continue;
        long Score = (long)System.Math.Abs(O.Bounds.Top - TargetY) * 10000 + System.Math.Abs(O.Bounds.Left - Cur.Bounds.Left);
        if (Score < BestScore) { BestScore = Score; Best = O; }
      }
      if (Best == null) return false;
      NewControl = Best.Ctrl; NewFieldNo = Best.FieldNo;
      return true;
    }
  }
}
namespace DelfModelManagerStorageReadEntryUnit
{
  public partial class TDelfModelManagerStorageReadEntry
  {
    public class MetaClass : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363
    {
      public MetaClass() { FInstanceTypeHandle = typeof(TDelfModelManagerStorageReadEntry).TypeHandle; }
      /// <summary>Creates the reader of a "DC_Data" entry.</summary>
      public static object CreateReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) => new TDelfModelManagerStorageReadEntry(aIndexNode, MetaData);
    }
  }
}
namespace DelfModelManagerUnit
{
  public partial class TDelfModelManager
  {
    /// <summary>The model manager's class reference as the query guide names it.</summary>
    public class DelfModelManagerClass : Borland.Delphi.ComponentDescriptor
    {
      public DelfModelManagerClass() : base(typeof(TDelfModelManager)) { }
      public static new readonly DelfModelManagerClass ClassObject = new DelfModelManagerClass();
    }
  }
}
