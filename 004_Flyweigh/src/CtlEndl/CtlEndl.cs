/*
 * Wraps one vertical scroll bar of one of two kinds behind a single interface, picking the kind
 * when it is built from the default visual style's EndlessScrollBarType. The classic kind derives
 * from the VCL TScrollBar; the modern kind is a FatScrollBar styled with style-manager colors and
 * a small checkered bitmap. Each getter and setter checks whether the classic bar exists and
 * forwards to it, otherwise to the modern bar, and the public properties route through these
 * accessors. Both bar subclasses pass window messages to an optional IControlOwner before default
 * handling. Dispose frees the bitmap and whichever bar was created.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Classes = Borland.Vcl.Classes;
using System.Runtime.InteropServices;
using EvdeVel;
using BelvaLin;

namespace CtlEndl {
  [TUnitName("CtlEndl")]
  public partial class TEndlessScrollBar : IDisposable {
    /// <summary>
    /// Set only when the style selects estSystem. Whether it is null is the test every accessor
    /// uses to choose between the two bars.
    /// </summary>
    internal TClassicScrollBar FClassicScrollBar;
    /// <summary>
    /// Set only when the style selects estModern, and used by the accessors whenever
    /// FClassicScrollBar is null.
    /// </summary>
    internal TModernScrollBar FModernScrollBar;
    /// <summary>
    /// Created by InitPattern and owned here; it is freed in Dispose. The same instance serves as
    /// the track fill for all three modern states.
    /// </summary>
    internal TBitmap FPattern;
    /// <summary>
    /// Set at the end of Dispose, so a second call frees nothing twice.
    /// </summary>
    protected internal bool Disposed_;
    /// <summary>
    /// Parents the classic bar to the endless control and sets no alignment, so its placement comes
    /// only from the Left, Top, Width and Height set through this wrapper.
    /// </summary>
    internal void InitClassic(TEndlessCtrl aEndlessCtrl) {
      FClassicScrollBar = new TClassicScrollBar(aEndlessCtrl);
      FClassicScrollBar.Parent = aEndlessCtrl;
      FClassicScrollBar.Kind = TScrollBarKind.sbVertical;
      FClassicScrollBar.Align = TAlign.alNone;
    }
    /// <summary>
    /// Builds the pattern first, because the track fill states below take FPattern and would
    /// otherwise get null. The modern bar is fixed at 16 pixels wide.
    /// </summary>
    internal void InitModern(TEndlessCtrl aEndlessCtrl) {
      InitPattern();
      FModernScrollBar = new TModernScrollBar(aEndlessCtrl);
      FModernScrollBar.Parent = aEndlessCtrl;
      FModernScrollBar.Kind = TScrollBarKind.sbVertical;
      FModernScrollBar.Align = TAlign.alNone;
      FModernScrollBar.Width = 16;
      // Cold, hot and down each get the same FieldFrame color, so borders do not change on hover
      // or press. The same holds for the fills below.
      FModernScrollBar.StyleTrack.Border.ColorCold = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      FModernScrollBar.StyleTrack.Border.ColorHot = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      FModernScrollBar.StyleTrack.Border.ColorDown = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      // The track is filled with the checkered bitmap in every state, while the arrow buttons and
      // scroller use PanelColor1.
      FModernScrollBar.StyleTrack.Fill.PatternCold = FPattern;
      FModernScrollBar.StyleTrack.Fill.PatternHot = FPattern;
      FModernScrollBar.StyleTrack.Fill.PatternDown = FPattern;
      FModernScrollBar.StyleArrowButton.Border.ColorCold = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      FModernScrollBar.StyleArrowButton.Border.ColorHot = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      FModernScrollBar.StyleArrowButton.Border.ColorDown = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      FModernScrollBar.StyleArrowButton.Fill.ColorCold = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.PanelColor1;
      FModernScrollBar.StyleArrowButton.Fill.ColorHot = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.PanelColor1;
      FModernScrollBar.StyleArrowButton.Fill.ColorDown = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.PanelColor1;
      FModernScrollBar.StyleScroller.Border.ColorCold = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      FModernScrollBar.StyleScroller.Border.ColorHot = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      FModernScrollBar.StyleScroller.Border.ColorDown = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.FieldFrame;
      FModernScrollBar.StyleScroller.Fill.ColorCold = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.PanelColor1;
      FModernScrollBar.StyleScroller.Fill.ColorHot = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.PanelColor1;
      FModernScrollBar.StyleScroller.Fill.ColorDown = TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).ColorMap.PanelColor1;
    }
    /// <summary>
    /// Paints a 4x4 checkerboard of the 0x808080 color and white.
    /// </summary>
    internal void InitPattern() {
      int X, Y;
      bool FillVal;
      FPattern = new TBitmap();
      FPattern.Width = 4;
      FPattern.Height = 4;
      for (Y = 0; Y <= 4 - 1; Y ++) {
        // Each row's starting value comes from its parity. Row 0 starts false and is painted
        // white, 0x808080, white, 0x808080. Row 1 starts true and gives the reverse order, so
        // neighbouring rows are offset.
        FillVal = Convert.ToBoolean(Y & 1);
        for (X = 0; X <= 4 - 1; X ++) {
          if (FillVal)
            FPattern.Canvas.set_Pixels(X, Y, (TColor) 0x808080);
          else
            FPattern.Canvas.set_Pixels(X, Y, TColor.clWhite);
          // Flipping after every pixel alternates colors along the row.
          FillVal = ! FillVal;
        }
      }
    }
    /// <summary>
    /// All getters share this pattern: the classic bar is read if it exists, otherwise the modern
    /// bar.
    /// </summary>
    internal bool GetEnabled() {
      bool RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Enabled;
      else
        RESULT = FModernScrollBar.Enabled;
      return RESULT;
    }
    internal bool GetFocused() {
      bool RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Focused();
      else
        RESULT = FModernScrollBar.Focused();
      return RESULT;
    }
    internal int GetHeight() {
      int RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Height;
      else
        RESULT = FModernScrollBar.Height;
      return RESULT;
    }
    internal int GetLargeChange() {
      int RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.LargeChange;
      else
        RESULT = FModernScrollBar.LargeChange;
      return RESULT;
    }
    internal int GetLeft() {
      int RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Left;
      else
        RESULT = FModernScrollBar.Left;
      return RESULT;
    }
    internal int GetMax() {
      int RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Max;
      else
        RESULT = FModernScrollBar.Max;
      return RESULT;
    }
    internal int GetMin() {
      int RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Min;
      else
        RESULT = FModernScrollBar.Min;
      return RESULT;
    }
    internal int GetPosition() {
      int RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Position;
      else
        RESULT = FModernScrollBar.Position;
      return RESULT;
    }
    internal int GetTop() {
      int RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Top;
      else
        RESULT = FModernScrollBar.Top;
      return RESULT;
    }
    internal int GetWidth() {
      int RESULT;
      if (FClassicScrollBar != null)
        RESULT = FClassicScrollBar.Width;
      else
        RESULT = FModernScrollBar.Width;
      return RESULT;
    }
    internal void SetEnabled([In] bool Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.Enabled = Value;
      else
        FModernScrollBar.Enabled = Value;
    }
    internal void SetControlOwner([In] ControlOwnerUnit.IControlOwner Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.ControlOwner = Value;
      else
        FModernScrollBar.ControlOwner = Value;
    }
    internal void SetHeight([In] int Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.Height = Value;
      else
        FModernScrollBar.Height = Value;
    }
    /// <summary>
    /// The classic bar's LargeChange has type TScrollBarInc, so the int is narrowed to ushort
    /// first. In the default unchecked context only the low 16 bits survive, so 65537 becomes 1.
    /// The modern bar takes the int unchanged.
    /// </summary>
    internal void SetLargeChange([In] int Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.LargeChange = (TScrollBarInc)(ushort) Value;
      else
        FModernScrollBar.LargeChange = Value;
    }
    internal void SetLeft([In] int Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.Left = Value;
      else
        FModernScrollBar.Left = Value;
    }
    internal void SetMax([In] int Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.Max = Value;
      else
        FModernScrollBar.Max = Value;
    }
    internal void SetMin([In] int Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.Min = Value;
      else
        FModernScrollBar.Min = Value;
    }
    /// <summary>
    /// The modern bar receives the handler through its set_OnChange accessor method rather than a
    /// property.
    /// </summary>
    internal void SetOnChange([In] TNotifyEvent Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.OnChange = Value;
      else
        FModernScrollBar.set_OnChange(Value);
    }
    /// <summary>
    /// There is no else branch, so on the modern path the scroll handler is stored nowhere and
    /// scroll events are not reported.
    /// </summary>
    internal void SetOnScroll([In] TScrollEvent Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.OnScroll = Value;
    }
    internal void SetPosition([In] int Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.Position = Value;
      else
        FModernScrollBar.Position = Value;
    }
    internal void SetTop([In] int Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.Top = Value;
      else
        FModernScrollBar.Top = Value;
    }
    internal void SetWidth([In] int Value) {
      if (FClassicScrollBar != null)
        FClassicScrollBar.Width = Value;
      else
        FModernScrollBar.Width = Value;
    }
    /// <summary>
    /// The style is read once here. The kind of bar is then fixed for this wrapper's lifetime, and
    /// later style changes do not switch it.
    /// </summary>
    public TEndlessScrollBar(TEndlessCtrl aEndlessCtrl) {
      switch (TVifStyleManager.GetInstance(TVifStyleManager.TInstanceVisualStyleIndex.isvsiDefault).VisualStyle.EndlessScrollBarType) {
        case TEndlessScrollBarType.estSystem:
          InitClassic(aEndlessCtrl);
          break;
        case TEndlessScrollBarType.estModern:
          InitModern(aEndlessCtrl);
          break;
      }
    }
    /// <summary>
    /// Frees the pattern and each bar that is non-null, then marks the wrapper disposed.
    /// </summary>
    public virtual void Dispose()  {
      if (! Disposed_) {
        if (FPattern != null)
          FPattern.Free();
        if (FClassicScrollBar != null)
          FClassicScrollBar.Free();
        if (FModernScrollBar != null)
          FModernScrollBar.Free();
        Disposed_ = true;
      }
    }
    /// <summary>
    /// Every property from here on forwards through the matching Get/Set method, so it reaches
    /// whichever bar exists.
    /// </summary>
    [Browsable(false)]
    public int Left {
      get {
        return GetLeft();
      }
      [param: In]set {
        SetLeft(value);
      }
    }
    [Browsable(false)]
    public int Top {
      get {
        return GetTop();
      }
      [param: In]set {
        SetTop(value);
      }
    }
    [Browsable(false)]
    public int Width {
      get {
        return GetWidth();
      }
      [param: In]set {
        SetWidth(value);
      }
    }
    [Browsable(false)]
    public int Height {
      get {
        return GetHeight();
      }
      [param: In]set {
        SetHeight(value);
      }
    }
    [Browsable(false)]
    public int Position {
      get {
        return GetPosition();
      }
      [param: In]set {
        SetPosition(value);
      }
    }
    [Browsable(false)]
    public int Min {
      get {
        return GetMin();
      }
      [param: In]set {
        SetMin(value);
      }
    }
    [Browsable(false)]
    public int Max {
      get {
        return GetMax();
      }
      [param: In]set {
        SetMax(value);
      }
    }
    [Browsable(false)]
    public int LargeChange {
      get {
        return GetLargeChange();
      }
      [param: In]set {
        SetLargeChange(value);
      }
    }
    [Browsable(false)]
    public bool Enabled {
      get {
        return GetEnabled();
      }
      [param: In]set {
        SetEnabled(value);
      }
    }
    /// <summary>
    /// Read-only, because focus is queried from the bar and cannot be assigned through this
    /// wrapper.
    /// </summary>
    [Browsable(false)]
    public bool Focused {
      get {
        return GetFocused();
      }
    }
    /// <summary>
    /// Write-only. The value is forwarded into the bar, whose WndProc uses it to notify the owner
    /// of messages.
    /// </summary>
    [Browsable(false)]
    public ControlOwnerUnit.IControlOwner ControlOwner {
      [param: In]set {
        SetControlOwner(value);
      }
    }
    [Browsable(false)]
    public TScrollEvent OnScroll {
      // Synchronized on an instance member locks this object for the duration of the setter.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [param: In]set {
        SetOnScroll(value);
      }
    }
    [Browsable(false)]
    public TNotifyEvent OnChange {
      // As with OnScroll, assigning the handler runs under a lock on this instance.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [param: In]set {
        SetOnChange(value);
      }
    }
    /// <summary>
    /// Delegates to the Delphi object helper, matching the TObject-style API of the other helper
    /// members below.
    /// </summary>
    public void Free() {
      TObjectHelper.Free(this);
    }
    /// <summary>
    /// This and the following class-level members forward to TObjectHelper, with the metaclass
    /// passed as Self for the static ones.
    /// </summary>
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType() {
      return TObjectHelper.ClassType(this);
    }
    [TMethod(4u)]
    public static string ClassName(TEndlessScrollBar.MetaClass Self) {
      return TObjectHelper.ClassName(Self);
    }
    [TMethod(4u)]
    public static bool ClassNameIs(TEndlessScrollBar.MetaClass Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TEndlessScrollBar.MetaClass Self) {
      return TObjectHelper.ClassParent(Self);
    }
    [TMethod(4u)]
    public static Type ClassInfo(TEndlessScrollBar.MetaClass Self) {
      return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(4u)]
    public static bool InheritsFrom(TEndlessScrollBar.MetaClass Self, __na21253d601aa31a4612b438b AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TEndlessScrollBar.MetaClass Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(4u)]
    public static string MethodName(TEndlessScrollBar.MetaClass Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }
    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Forces the unit class constructor of CtlEndl.Units.CtlEndl to run before this type is used,
    /// so unit-level initialization is already done.
    /// </summary>
    static TEndlessScrollBar() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CtlEndl.Units.CtlEndl).TypeHandle);
    }
  }
  
  /// <summary>
  /// The classic bar kind: a standard VCL scroll bar that also reports its messages to an
  /// IControlOwner.
  /// </summary>
  [TUnitName("CtlEndl")]
  public class TClassicScrollBar : TScrollBar {
    internal ControlOwnerUnit.IControlOwner FControlOwner;
    /// <summary>
    /// Sends each message to the owner before base handling. This is skipped when the bar is
    /// hidden, when no owner is set, or while the component is being destroyed, so the owner is not
    /// called during teardown.
    /// </summary>
    protected internal override void WndProc(ref TMessage Message) {
      if (Visible && FControlOwner != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
        ControlOwnerCommandParams.TNotifyMessageParam.Execute(FControlOwner, ref Message);
      base.WndProc(ref Message);
    }
    [Browsable(false)]
    public ControlOwnerUnit.IControlOwner ControlOwner {
      get {
        return FControlOwner;
      }
      set {
        FControlOwner = value;
      }
    }
    static TClassicScrollBar() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CtlEndl.Units.CtlEndl).TypeHandle);
    }

    /// <summary>
    /// AOwner is the owning component. TEndlessScrollBar passes the endless control, which is also
    /// set as Parent.
    /// </summary>
    public  TClassicScrollBar(System.ComponentModel.Component AOwner) : base(AOwner) {
    }
  }
  
  /// <summary>
  /// The modern bar kind: the same owner-notifying message hook, built on TFatScrollBar instead of
  /// TScrollBar.
  /// </summary>
  [TUnitName("CtlEndl")]
  public class TModernScrollBar : FatScrollBar.TFatScrollBar {
    internal ControlOwnerUnit.IControlOwner FControlOwner;
    /// <summary>
    /// Uses the same checks as the classic bar: the owner is notified only when the bar is visible,
    /// an owner is assigned and the component is not being destroyed.
    /// </summary>
    protected internal override void WndProc(ref TMessage Message) {
      if (Visible && FControlOwner != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
        ControlOwnerCommandParams.TNotifyMessageParam.Execute(FControlOwner, ref Message);
      base.WndProc(ref Message);
    }
    [Browsable(false)]
    public ControlOwnerUnit.IControlOwner ControlOwner {
      get {
        return FControlOwner;
      }
      set {
        FControlOwner = value;
      }
    }
    /// <summary>
    /// Forces the CtlEndl unit initialization in the same way as the other two types.
    /// </summary>
    static TModernScrollBar() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CtlEndl.Units.CtlEndl).TypeHandle);
    }

    /// <summary>
    /// Passes the owner on to TFatScrollBar. Styling is applied afterwards by InitModern.
    /// </summary>
    public  TModernScrollBar(System.ComponentModel.Component AOwner) : base(AOwner) {
    }
  }
}
