// 004's fields (the record halves of its classes) that their properties and methods use and no file declares,
// with the few members the classes call and lack.
using Borland.Delphi;
using Borland.Vcl;
using DelfViewOptionsUnit;

namespace CyleDex
{
  public partial class TDelfViewOptionsComponent
  {
    internal bool FDoNotSelect, FExtendedSru, FFocusDefaultButton, FFocusOldModalField, FPrintView, FShowBorder, FUseEnter, FWysiwyg;
    internal QueryOverviewComponentUnit.TQueryOverviewComponent FQueryOverviewComponent;
    internal TLeftButtonDoubleClicked FLeftButtonDoubleClicked;
    internal TDelfMessageProc FOnDelfMessageProc;
    internal TEndlessHeaderClicked FOnEndlessHeaderClicked;
    internal TFieldHint FOnFieldHint;
    internal TFocusField FOnFocusField;
    internal TGetAllowedEnclConInputChars FOnGetAllowedEnclConInputChars;
    internal TGetEnclosureConnectionStr FOnGetEnclosureConnectionStr;
    internal TGetEnclosureDescription FOnGetEnclosureDescription;
    internal TGetEnclosureStr FOnGetEnclosureStr;
    internal TGetFormReadOnly FOnGetFormReadOnly;
    internal TGetPageLocked FOnGetPageLocked;
    internal TGetPageTitle FOnGetPageTitle;
    internal TOkToDeleteEndlessRow FOnOkToDeleteEndlessRow;
    internal TPostProcPage FOnPostProcPage;
    internal TPostProcessModule FOnPostProcessModule;
    internal TPostSelectPage FOnPostSelectPage;
    internal TPreProcPage FOnPreProcPage;
    internal TPreProcessModule FOnPreProcessModule;
    internal TPreSelectPage FOnPreSelectPage;
    internal TProcessButton FOnProcessButton;
    internal TProcessField FOnProcessField;
    internal TRightButtonClicked FOnRightButtonClicked;
    internal TSetEnclosureConnectionStr FOnSetEnclosureConnectionStr;
    internal TSetEnclosureStr FOnSetEnclosureStr;
  }
}
namespace DelfModelManagerComponentUnit
{
  public partial class TDelfModelManagerComponent
  {
    internal DelfModelManagerSettingsComponentUnit.TDelfModelManagerSettingsComponent FDefaultSettings;
    internal CyleDex.TDelfViewOptionsComponent FDefaultViewOptions;
    public class MetaTDelfModelManagerComponent : __na21253d601aa31a4612b438b { public MetaTDelfModelManagerComponent() { FInstanceTypeHandle = typeof(TDelfModelManagerComponent).TypeHandle; } public static readonly MetaTDelfModelManagerComponent Instance = new MetaTDelfModelManagerComponent(); }
  }
}
namespace QueryOverviewComponentUnit
{
  public partial class TQueryOverviewComponent
  {
    public class MetaTQueryOverviewComponent : __na21253d601aa31a4612b438b { public MetaTQueryOverviewComponent() { FInstanceTypeHandle = typeof(TQueryOverviewComponent).TypeHandle; } public static readonly MetaTQueryOverviewComponent Instance = new MetaTQueryOverviewComponent(); }
  }
}
namespace FatScrollBar
{
  public partial class TStyleProperty
  {
    internal object FOwner;
    internal TNotifyEvent FOnChange;
    internal TStateStyleProperty FBorder, FFill;
    protected internal bool Disposed_;
  }
  public partial class TStateStyleProperty
  {
    internal TNotifyEvent FOnChange;
    internal TColor FColorCold, FColorHot, FColorDown;
    internal TBrushStyle FStyleCold, FStyleHot, FStyleDown;
    internal TBitmap FPatternCold = new TBitmap(), FPatternHot = new TBitmap(), FPatternDown = new TBitmap();
    protected internal bool Disposed_;
  }
  public partial class TFatScrollBar
  {
    internal TStyleProperty FStyleArrow, FStyleArrowButton, FStyleScroller, FStyleTrack;
    /// <summary>The border and fill (colour, brush style, pattern) of a style in an area state.</summary>
    protected internal void GetStyleByState(TAreaState State, TStyleProperty Style, ref TColor Border, ref TColor Fill, ref TBrushStyle BStyle, ref TBrushStyle FStyle, ref TBitmap BBitmap, ref TBitmap FBitmap)
    {
      TStateStyleProperty b = Style.Border, f = Style.Fill;
      switch (State)
      {
        case TAreaState.asHot: Border = b.ColorHot; Fill = f.ColorHot; BStyle = b.StyleHot; FStyle = f.StyleHot; BBitmap = b.PatternHot; FBitmap = f.PatternHot; break;
        case TAreaState.asDown: Border = b.ColorDown; Fill = f.ColorDown; BStyle = b.StyleDown; FStyle = f.StyleDown; BBitmap = b.PatternDown; FBitmap = f.PatternDown; break;
        default: Border = b.ColorCold; Fill = f.ColorCold; BStyle = b.StyleCold; FStyle = f.StyleCold; BBitmap = b.PatternCold; FBitmap = f.PatternCold; break;
      }
    }
    /// <summary>Repeat timer of a pressed arrow or track area: scrolls a small or a large step towards it.</summary>
    protected internal void DoScrollTimer(object Sender)
    {
      switch (FScrollArea)
      {
        case TScrollbarArea.saArrowUp: Position = Position - FSmallChange; break;
        case TScrollbarArea.saArrowDown: Position = Position + FSmallChange; break;
        case TScrollbarArea.saTrackUp: Position = Position - FLargeChange; break;
        case TScrollbarArea.saTrackDown: Position = Position + FLargeChange; break;
      }
    }
  }
}
namespace EvdeVel
{
  public partial class TVifStyleManager
  {
    public enum TInstanceVisualStyleIndex { isvsiDefault }
    public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TVifStyleManager).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
    public class ay : MetaClass { public static readonly ay jg = new ay(); }
    public class Meta : MetaClass { public static new readonly Meta Instance = new Meta(); }
    public class MetaTVifStyleManager : MetaClass { public static new readonly MetaTVifStyleManager Instance = new MetaTVifStyleManager(); }
    public static TVifStyleManager GetInstance() => GetInstance(MetaClass.Instance);
    public static TVifStyleManager GetInstance(TInstanceVisualStyleIndex Index) => GetInstance(MetaClass.Instance);
  }
}
