// 015 MvModelViewControlsUnit: the edit base TBaseMvEdit and the class references (metaclasses) the controls name,
// missing from the first commit; written from their callers (TStrMvEdit, TNumMvEdit, TDateMvEdit...).
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvViewUnit;

namespace MvModelViewControlsUnit
{
  /// <summary>Edit bound to a field model at Address (relative to the view's base address).</summary>
  public abstract class TBaseMvEdit : TCustomEdit, IMvControl
  {
    internal TView FView;
    internal string FAddress = "";
    internal TAlignment FAlignment;
    public TView View { get { return FView; } }
    public TAlignment Alignment { get { return FAlignment; } set { FAlignment = value; } }
    public class bi : __na21253d601aa31a4612b438b { public static readonly bi fn = new bi(); public bi() { } public bi(System.Type T) : base(T) { } }
    public TBaseMvEdit(System.ComponentModel.Component AOwner) : base(AOwner) { }
    internal abstract void GetValueFromModel();
    protected internal abstract void SetValueToModel();
    public string Address
    {
      get { return FAddress; }
      set { if ((FAddress ?? "") != (value ?? "")) { FAddress = value; if (!TComponentHelper.get_ComponentState(this).Contains(TComponentState.csLoading)) ReconnectToView(FView); } }
    }
    /// <summary>Reloads when the message's address starts with this control's full address.</summary>
    public virtual void ModelChanged(IObserverMessage Msg)
    {
      if (FView == null || string.IsNullOrEmpty(FAddress) || TComponentHelper.get_ComponentState(this).Contains(TComponentState.csDestroying)) return;
      string lHead = FView.ConcatAddress(FAddress).GetAsString() ?? "", lTail = Msg.GetAddress().GetAsString() ?? "";
      if (lTail.Substring(0, System.Math.Min(lHead.Length, lTail.Length)) == lHead && !Msg.GetEvent().Equals(TObserverEvent.oeDestroyed)) GetValueFromModel();
    }
    public void ReconnectToView(TView aView)
    {
      if (FView != null) FView.UnregisterMvControl(this);
      FView = aView ?? TView.FindView(TView.am.es, this);
      if (FView != null) { FView.RegisterMvControl(this, FAddress, false); GetValueFromModel(); }
    }
    public void StopEditing() { SetValueToModel(); }
    void IMvControl.SetValueToModel() { SetValueToModel(); }
    protected internal override void Loaded() { base.Loaded(); if (!TComponentHelper.get_ComponentState(this).Contains(TComponentState.csDesigning)) ReconnectToView(FView); }
  }
  public class TIntMvEditMeta : __na21253d601aa31a4612b438b { public TIntMvEditMeta() { } public TIntMvEditMeta(System.Type T) : base(T) { } }
  public class TSpinMvEditMeta : TIntMvEditMeta { public TSpinMvEditMeta() { } public TSpinMvEditMeta(System.Type T) : base(T) { } }
  // Fields and class references (metaclasses) of the controls that the first commit names without declaring.
  public partial class TStrMvEdit { public class MetaTStrMvEdit : bi { public static readonly MetaTStrMvEdit Instance = new MetaTStrMvEdit(); public MetaTStrMvEdit() : base(typeof(TStrMvEdit)) { } } }
  public partial class TIntMvEdit { public class MetaTIntMvEdit : TIntMvEditMeta { public static readonly MetaTIntMvEdit Instance = new MetaTIntMvEdit(); public MetaTIntMvEdit() : base(typeof(TIntMvEdit)) { } } }
  public partial class TSpinMvEdit { public class MetaTSpinMvEdit : TSpinMvEditMeta { public static readonly MetaTSpinMvEdit Instance = new MetaTSpinMvEdit(); public MetaTSpinMvEdit() : base(typeof(TSpinMvEdit)) { } } }
  public partial class TFloatMvEdit { public class MetaTFloatMvEdit : MetaClass { public static readonly MetaTFloatMvEdit Instance = new MetaTFloatMvEdit(); public MetaTFloatMvEdit() : base(typeof(TFloatMvEdit)) { } } }
  public partial class TDateMvEdit { public class MetaTDateMvEdit : MetaClass { public static readonly MetaTDateMvEdit Instance = new MetaTDateMvEdit(); public MetaTDateMvEdit() : base(typeof(TDateMvEdit)) { } } }
  public partial class TStrMvComboBox { public class MetaTStrMvComboBox : MetaClass { public static readonly MetaTStrMvComboBox Instance = new MetaTStrMvComboBox(); public MetaTStrMvComboBox() : base(typeof(TStrMvComboBox)) { } } }
  public partial class TMvButton { public class MetaTMvButton : __na21253d601aa31a4612b438b { public static readonly MetaTMvButton Instance = new MetaTMvButton(); public MetaTMvButton() : base(typeof(TMvButton)) { } } }
  public partial class TMvCheckBox { public class MetaTMvCheckBox : __na21253d601aa31a4612b438b { public static readonly MetaTMvCheckBox Instance = new MetaTMvCheckBox(); public MetaTMvCheckBox() : base(typeof(TMvCheckBox)) { } } }
  public partial class TMvDateTimePicker { public class MetaTMvDateTimePicker : __na21253d601aa31a4612b438b { public static readonly MetaTMvDateTimePicker Instance = new MetaTMvDateTimePicker(); public MetaTMvDateTimePicker() : base(typeof(TMvDateTimePicker)) { } } }
  public partial class TMvMemo { public class MetaTMvMemo : __na21253d601aa31a4612b438b { public static readonly MetaTMvMemo Instance = new MetaTMvMemo(); public MetaTMvMemo() : base(typeof(TMvMemo)) { } } }
  public partial class TMvStrPicker { public class MetaTMvStrPicker : __na21253d601aa31a4612b438b { public static readonly MetaTMvStrPicker Instance = new MetaTMvStrPicker(); public MetaTMvStrPicker() : base(typeof(TMvStrPicker)) { } } }
  public partial class TMvLabel { public class MetaTMvLabel : __na21253d601aa31a4612b438b { public static readonly MetaTMvLabel Instance = new MetaTMvLabel(); public MetaTMvLabel() : base(typeof(TMvLabel)) { } } }
  public partial class TFloatMvEdit { public new class MetaClass : __na21253d601aa31a4612b438b { public static readonly MetaClass Instance = new MetaClass(); public MetaClass() { } public MetaClass(System.Type T) : base(T) { } } public static class bo { public static readonly MetaClass ft = MetaClass.Instance; } }
  public partial class TDateMvEdit { public new class MetaClass : __na21253d601aa31a4612b438b { public static readonly MetaClass Instance = new MetaClass(); public MetaClass() { } public MetaClass(System.Type T) : base(T) { } } }
  public partial class TStrMvComboBox { public new class MetaClass : __na21253d601aa31a4612b438b { public static readonly MetaClass Instance = new MetaClass(); public MetaClass() { } public MetaClass(System.Type T) : base(T) { } } }
  public partial class TDateFormatHandler { public class MetaClass : __na21253d601aa31a4612b438b { } }
  public partial class TNumericMvLabel { internal TView FView; public class cb : __na21253d601aa31a4612b438b { } }
  public partial class TBaseMvComboBox
  {
    internal TView FView;
    public class bt : __na21253d601aa31a4612b438b { public bt() { } public bt(System.Type T) : base(T) { } }
    public class MetaTBooleanMvComboBox : bt { public static readonly MetaTBooleanMvComboBox Instance = new MetaTBooleanMvComboBox(); public MetaTBooleanMvComboBox() : base(typeof(TBooleanMvComboBox)) { } }
    void IMvControl.SetValueToModel() { SetValueToModel(); }
  }
  public partial class TMvCheckBox { internal TView FView; }
  public partial class TMvDateTimePicker { internal TView FView; }
  public partial class TMvMemo { internal TView FView; }
  public partial class TMvStrPicker { internal TView FView; }
  public partial class TMvLabel { internal TView FView; }
}
