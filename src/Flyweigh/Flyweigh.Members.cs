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
/// <summary>The program's screen helpers that the visual styles ask.</summary>
public static class TMEPUiUtils
{
  public static bool IsScreenMoreThan256Color() => System.Windows.Forms.Screen.PrimaryScreen == null || System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel > 8;
}
