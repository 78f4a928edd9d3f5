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
    public class bi : __na21253d601aa31a4612b438b { public static readonly bi fn = new bi(); }
    public TBaseMvEdit(System.ComponentModel.Component AOwner) : base(AOwner) { }
    internal abstract void GetValueFromModel();
    protected internal abstract void SetValueToModel();
    public virtual void WMKillFocus(ref TWMKillFocus Message) { }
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
  public class TIntMvEditMeta : __na21253d601aa31a4612b438b { }
}
namespace MvModelViewControlsUnit
{
  public delegate string TConvertMdTextToUiTextEvent(string Text);
  public delegate string TConvertUiTextToMdTextEvent(string Text);
}
