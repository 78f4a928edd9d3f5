/*
 * Shows read-only text taken from a model field, located by the label's Address relative to a
 * TView. The label registers with that view and refreshes when the view reports a value change at
 * or under its address. It unregisters on destroy and drops the view when the view is freed. At
 * design time it shows its Name instead.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvViewUnit;
using System.Runtime.InteropServices;
using static Borland.Delphi.Units.System;

namespace MvModelViewControlsUnit
{
  [TUnitName("MvModelViewControlsUnit")]
  public partial class TMvLabel : TBaseMvLabel, IMvControl
  {
    /// <summary>
    /// Trimmed address, relative to FView; null and "" are treated alike.
    /// </summary>
    internal string FAddress;
    internal void GetValueFromModel()
    {
      // At design time there is no model, so the component Name is shown as a placeholder.
      if ((ComponentState & TComponentState.csDesigning) != 0)
      {
        Text = Name;
      }
      else
      {
        Text = GetValueFromAddress(ClassType() as MetaTMvLabel, FView, FAddress);
      }
    }
    internal void SetAddress(string Address)
    {
      Address = SysUtils.Trim(Address);
      if ((FAddress ?? "") != (Address ?? ""))
      {
        FAddress = Address;
        // Skipped while designing or loading; Loaded performs the connection once streaming is
        // complete.
        if (((ComponentState & TComponentState.csDesigning) == 0) && ((ComponentState & TComponentState.csLoading) == 0))
        {
          ReconnectToView(FView);
          GetValueFromModel();
        }
      }
    }
    /// <summary>
    /// A label never takes focus. SetValueToModel and StopEditing are no-ops because it never
    /// writes back.
    /// </summary>
    internal bool Focused()
    {
      return false;
    }
    bool IMvControl.Focused()
    {
      return Focused();
    }
    internal void SetValueToModel()
    {
    }
    void IMvControl.SetValueToModel()
    {
      SetValueToModel();
    }
    internal void StopEditing()
    {
    }
    void IMvControl.StopEditing()
    {
      StopEditing();
    }
    protected internal override void Loaded()
    {
      base.Loaded();
      // At run time, ReconnectToView also reads the value. At design time only the Name is shown.
      if ((ComponentState & TComponentState.csDesigning) == 0)
      {
        ReconnectToView(FView);
      }
      else
      {
        GetValueFromModel();
      }
    }
    protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      // Clears the reference when the view is freed so that later calls do not reach a destroyed
      // object.
      if ((Operation == TOperation.opRemove) && (object.Equals(AComponent, FView)))
      {
        FView = null;
      }
    }
    public TMvLabel(System.ComponentModel.Component Owner) : base(Owner)
    {
      FView = null;
    }
    public override void Destroy()
    {
      // Disposed_ makes repeated Destroy calls harmless.
      if (!Disposed_)
      {
        if (FView != null)
        {
          FView.UnregisterMvControl(this);
          FView.RemoveFreeNotification(this);
          FView = null;
        }
        base.Destroy();
        Disposed_ = true;
      }
    }
    public virtual void ModelChanged(IObserverMessage Msg)
    {
      if ((FView != null) && ((ComponentState & TComponentState.csDestroying) == 0))
      {
        IAddress Adr = FView.ConcatAddress(FAddress);
        string A = Adr.GetAsString();
        string B = Msg.GetAddress().GetAsString() ?? "";
        // Prefix comparison: with A "Order.Customer" and a message for "Order.Customer.Name", B is
        // cut to 14 characters and matches, so the label refreshes. An empty FAddress never
        // refreshes.
        B = B.Substring(0, System.Math.Min(B.Length, A?.Length ?? 0));
        if (!string.IsNullOrEmpty(FAddress) && ((A ?? "") == B) && (Msg.GetEvent() == TObserverEvent.oeValueChanged))
        {
          GetValueFromModel();
        }
      }
    }
    public void ReconnectToView([DefaultParameterValue(null)] TView aView)
    {
      // A view that is being destroyed is treated as null, which triggers a fresh FindView lookup.
      if ((aView != null) && ((aView.ComponentState & TComponentState.csDestroying) != 0))
      {
        aView = null;
      }
      if (FView != null)
      {
        FView.UnregisterMvControl(this);
        FView.RemoveFreeNotification(this);
      }
      if (aView == null)
      {
        FView = TView.FindView(TView.MetaTView.Instance, this);
      }
      else
      {
        FView = aView;
      }
      if (FView != null)
      {
        FView.RegisterMvControl(this, FAddress, false);
        FView.FreeNotification(this);
        GetValueFromModel();
      }
    }
    [Borland.Delphi.TMethod(4)]
    public static string GetValueFromAddress(MetaTMvLabel Self, TView View, string Address)
    {
      TMd Md;
      string Result = "";
      if (View != null)
      {
        Md = View.GetModel(View.ConcatAddress(Address));
        if ((Md != null) && (Md is TFldMd))
        {
          Result = (Md as TFldMd).ToString("");
        }
      }
      return Result;
    }
    public TFont Font
    {
      get { return base.Font; }
      set { base.Font = value; }
    }
    public bool stored_Font()
    {
      return base.stored_Font();
    }
    [System.ComponentModel.Browsable(true)]
    public string Address
    {
      get { return FAddress; }
      set { SetAddress(value); }
    }
  }
}
