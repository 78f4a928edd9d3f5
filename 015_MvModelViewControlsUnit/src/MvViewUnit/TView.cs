/*
 * TView is a component that links a list of model-view controls, each stored with an address built
 * from BaseAddress plus its own relative address, to a TModelManager, and registers itself as the
 * observer of each address. When the manager reports a change through Changed, the view passes the
 * message to every control's ModelChanged and can also raise OnUpdated. Changing BaseAddress or
 * ModelManager at run time unregisters every address, swaps in a fresh empty list and asks each
 * old control to ReconnectToView, so the controls rebuild their entries against the new settings.
 * FindView climbs the control tree to find the view that serves a control. Most of the remaining
 * members pass straight through to TComponentHelper, TPersistentHelper or TObjectHelper.
 */
using Borland.Delphi;
using Borland.Vcl;
using MvViewUnit.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection;
using MvModelUnit;
using System.Runtime.InteropServices;

namespace MvViewUnit
{
  [ TUnitName("MvViewUnit") ]
  public partial class TView : Component, IObserver, IDisposable, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
  {
    /// <summary>
    /// Outside the flag-16 and flag-1 component states, this does a full rebind. Pending values are
    /// written back, old observations are removed, the base is stored and the controls reconnect.
    /// In those states only the field changes.
    /// </summary>
    internal void SetBaseAddress(string value)
    {
      TObjectList LMvControls;
      int LIndex;
      int LEnd;
      TMvCtrlInterfaceAndAddress LItem;
      // Flags 16 and 1 of ComponentState are tested bit by bit. If either is set, the else branch
      // only stores the value.
      if (((int) TComponentHelper.get_ComponentState(this) & 16) == 0 && ((int) TComponentHelper.get_ComponentState(this) & 1) == 0)
      {
        if (this.FModelManager != null)
        {
          // The loop increments LLast so the do-while runs Count times. For example, Count 3 gives
          // LLast 2, then 3, and visits indices 0, 1 and 2. When Count is 0, LLast is -1 and the
          // loop is skipped.
          int LFirst = 0;
          int LLast = this.FMvControls.Count - 1;
          LIndex = LFirst;
          if (LLast >= LIndex)
          {
            ++LLast;
            do
            {
              LItem = this.FMvControls.get_Items(LIndex) as TMvCtrlInterfaceAndAddress;
              // A focused control pushes its value to the model while this view is still
              // registered for its address, before that observation is removed.
              if (LItem.FMvControl.Focused())
                LItem.FMvControl.SetValueToModel();
              this.FModelManager.UnregisterObserverInModel(LItem.Address, this);
              ++LIndex;
            }
            while (LIndex != LLast);
          }
        }
        // The new base is assigned before the controls reconnect, so any address built through
        // ConcatAddress during ReconnectToView uses it.
        this.FBaseAddress = value;
        LMvControls = this.FMvControls;
        // A new list replaces the old one before reconnecting. Entries that RegisterMvControl adds
        // during ReconnectToView then go into the new list while the old one is being walked.
        this.FMvControls = new TObjectList();
        int LStart = 0;
        LEnd = LMvControls.Count - 1;
        LIndex = LStart;
        if (LEnd >= LIndex)
        {
          ++LEnd;
          do
          {
            (LMvControls.get_Items(LIndex) as TMvCtrlInterfaceAndAddress).MvControl.ReconnectToView(this);
            ++LIndex;
          }
          while (LIndex != LEnd);
        }
        // The old list is freed only after every old entry has been asked to reconnect.
        LMvControls.Free();
      }
      else
        this.FBaseAddress = value;
    }

    /// <summary>
    /// Nothing happens when the same manager is assigned again. The unregister and reconnect steps
    /// run only outside the flag-16 and flag-1 states, while the free-notification links always
    /// move to the new manager.
    /// </summary>
    internal void SetModelManager(TModelManager value)
    {
      TObjectList LMvControls = null;
      if (!object.Equals(this.FModelManager, value))
      {
        int LIndex;
        if (((int) TComponentHelper.get_ComponentState(this) & 16) == 0 && ((int) TComponentHelper.get_ComponentState(this) & 1) == 0)
        {
          if (this.FModelManager != null)
          {
            int LFirst = 0;
            TMvCtrlInterfaceAndAddress LItem;
            int LLast = this.FMvControls.Count - 1;
            LIndex = LFirst;
            if (LLast >= LIndex)
            {
              ++LLast;
              do
              {
                LItem = this.FMvControls.get_Items(LIndex) as TMvCtrlInterfaceAndAddress;
                if (LItem.FMvControl.Focused())
                  LItem.FMvControl.SetValueToModel();
                this.FModelManager.UnregisterObserverInModel(LItem.Address, this);
                ++LIndex;
              }
              while (LIndex != LLast);
            }
          }
          // LMvControls is set only in this branch. In the flagged states it stays null and the
          // reconnect step below is skipped.
          LMvControls = this.FMvControls;
          this.FMvControls = new TObjectList();
        }
        // The free-notification link moves from the old manager to the new one, so Notification
        // learns when the current manager is removed.
        if (this.FModelManager != null)
          this.FModelManager.RemoveFreeNotification(this);
        this.FModelManager = value;
        if (this.FModelManager != null)
          this.FModelManager.FreeNotification(this);
        // Controls reconnect only after FModelManager holds the new value, so their registrations
        // reach the new manager. This step also runs when the new value is null.
        if (LMvControls != null && ((int) TComponentHelper.get_ComponentState(this) & 16) == 0 && ((int) TComponentHelper.get_ComponentState(this) & 1) == 0)
        {
          int LFirst = 0;
          int LLast = LMvControls.Count - 1;
          LIndex = LFirst;
          if (LLast >= LIndex)
          {
            ++LLast;
            do
            {
              (LMvControls.get_Items(LIndex) as TMvCtrlInterfaceAndAddress).MvControl.ReconnectToView(this);
              ++LIndex;
            }
            while (LIndex != LLast);
          }
          LMvControls.Free();
        }
      }
    }

    /// <summary>
    /// After the standard handling, the field is cleared when the current manager is being removed.
    /// No unregister calls are made to a manager that is going away.
    /// </summary>
    protected internal virtual void Notification(Component AComponent, TOperation Operation)
    {
      TComponentHelper.Notification(this, AComponent, Operation);
      if (Operation == TOperation.opRemove && object.Equals(AComponent, this.ModelManager))
        this.FModelManager = null;
    }

    /// <summary>
    /// This explicit interface member forwards to the virtual Notification, so overrides are also
    /// reached through the interface.
    /// </summary>
    void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
    {
      this.Notification(AComponent, Operation);
    }

    /// <summary>
    /// The search starts at the container above Control and moves up one container at a time. It
    /// ends when a view is found, when a form nested in a parent is reached, or when no parent
    /// remains. It returns null if no usable view turns up.
    /// </summary>
    [TMethod(4u)]
    public static TView FindView(TView.MetaTView Self, TControl Control)
    {
      TView LView = null;
      bool IsForm = false;
      Control = GetParentContainer(Control, out IsForm);
      while (Control != null && !IsForm && !FindViewInContainer(Control, out LView))
        Control = GetParentContainer(Control, out IsForm);
      return LView;
    }

    /// <summary>
    /// A new view starts with an empty base address, OnUpdated calls for all addresses switched
    /// off, an empty control list and no manager.
    /// </summary>
    public TView(Component Owner)
    {
      TComponentHelper.Create(this, Owner);
      this.FBaseAddress = "";
      this.FCallUpdatedForAllAddresses = false;
      this.FMvControls = new TObjectList();
      this.FModelManager = null;
    }

    /// <summary>
    /// The Disposed_ guard makes repeated calls harmless. Entries are deleted from last to first,
    /// so Delete never shifts an entry that has not yet been visited. With Count 2, index 1 is
    /// removed, then index 0.
    /// </summary>
    public virtual void Dispose()
    {
      if (this.Disposed_)
        return;
      int LIndex = this.FMvControls.Count - 1;
      if (LIndex >= 0)
      {
        do
        {
          TMvCtrlInterfaceAndAddress LItem = this.FMvControls.get_Items(LIndex) as TMvCtrlInterfaceAndAddress;
          if (this.FModelManager != null)
            this.FModelManager.UnregisterObserverInModel(LItem.Address, this);
          this.FMvControls.Delete(LIndex);
          --LIndex;
        }
        while (LIndex != -1);
      }
      // The manager link is dropped after all observations are removed, and only then is the list
      // freed and the base disposed.
      if (this.FModelManager != null)
        this.FModelManager.RemoveFreeNotification(this);
      this.FModelManager = null;
      this.FMvControls.Free();
      base.Dispose();
      this.Disposed_ = true;
    }

    /// <summary>
    /// Each call builds a new TAddress from the current base and the given relative address, using
    /// TAddress.ce.Default.
    /// </summary>
    public IAddress ConcatAddress(string RelativeAddress)
    {
      return new TAddress(this.FBaseAddress, RelativeAddress, TAddress.ce.Default);
    }

    /// <summary>
    /// The entry is stored even without a manager, so a manager assigned later can pick it up
    /// through reconnection. Registering the same control twice gives two entries. AndAllChildren
    /// is passed only to the manager's registration.
    /// </summary>
    public void RegisterMvControl(IMvControl MvControl, string RelativeAddress, [Optional, DefaultParameterValue(false)] bool AndAllChildren)
    {
      IAddress LAddress = this.ConcatAddress(RelativeAddress);
      this.FMvControls.Add(new TMvCtrlInterfaceAndAddress(MvControl, LAddress));
      if (this.FModelManager == null)
        return;
      this.FModelManager.RegisterObserverToModel(LAddress, this, AndAllChildren);
    }

    /// <summary>
    /// The list is walked backwards and every entry for this control is removed, duplicates
    /// included. Each removed address is unregistered if a manager is set.
    /// </summary>
    public void UnregisterMvControl(IMvControl MvControl)
    {
      int LIndex = this.FMvControls.Count - 1;
      if (LIndex < 0)
        return;
      do
      {
        TMvCtrlInterfaceAndAddress LItem = this.FMvControls.get_Items(LIndex) as TMvCtrlInterfaceAndAddress;
        if (LItem.MvControl == MvControl)
        {
          if (this.FModelManager != null)
            this.FModelManager.UnregisterObserverInModel(LItem.Address, this);
          this.FMvControls.Delete(LIndex);
        }
        --LIndex;
      }
      while (LIndex != -1);
    }

    /// <summary>
    /// This returns null when no manager is assigned. Otherwise the manager resolves the absolute
    /// address.
    /// </summary>
    public TMd GetModel(IAddress Address)
    {
      if (this.FModelManager != null)
        return this.FModelManager.GetModelWithAddress(Address);
      return null;
    }

    /// <summary>
    /// The relative address is resolved against the current BaseAddress first.
    /// </summary>
    public TMd GetModel(string RelativeAddress)
    {
      return this.GetModel(this.ConcatAddress(RelativeAddress));
    }

    /// <summary>
    /// This does nothing in the flag-16 or flag-1 states, or when no manager is set. Otherwise it
    /// asks every registered control to stop editing, in list order.
    /// </summary>
    public void StopEditing()
    {
      if (((int) TComponentHelper.get_ComponentState(this) & 16) != 0 || ((int) TComponentHelper.get_ComponentState(this) & 1) != 0 || this.FModelManager == null)
        return;
      int LFirst = 0;
      int LLast = this.FMvControls.Count - 1;
      int LIndex = LFirst;
      if (LLast < LIndex)
        return;
      ++LLast;
      do
      {
        ((TMvCtrlInterfaceAndAddress)this.FMvControls.get_Items(LIndex)).FMvControl.StopEditing();
        ++LIndex;
      }
      while (LIndex != LLast);
    }

    /// <summary>
    /// Controls are not notified while flag 8 of ComponentState is set. OnUpdated is still
    /// considered in that case. It is raised only when CallUpdatedForAllAddresses is true and a
    /// handler is assigned.
    /// </summary>
    public void Changed(IObserverMessage Msg)
    {
      if (((int) TComponentHelper.get_ComponentState(this) & 8) == 0)
      {
        int LFirst = 0;
        int LLast = this.FMvControls.Count - 1;
        int LIndex = LFirst;
        if (LLast >= LIndex)
        {
          ++LLast;
          do
          {
            (this.FMvControls.get_Items(LIndex) as TMvCtrlInterfaceAndAddress).MvControl.ModelChanged(Msg);
            ++LIndex;
          }
          while (LIndex != LLast);
        }
      }
      if (!this.CallUpdatedForAllAddresses || this.FOnUpdated == null)
        return;
      this.FOnUpdated(this, Msg);
    }

    /// <summary>
    /// The result is the component name followed by the class name in brackets. For example, a
    /// TView named View1 gives "View1[TView]".
    /// </summary>
    public string GetObserverName()
    {
      return this.Name + "[" + TView.ClassName(this.ClassType() as TView.MetaTView) + "]";
    }

    /// <summary>
    /// Assigning through this property runs the full rebind in SetModelManager.
    /// </summary>
    [Browsable(true)]
    public TModelManager ModelManager
    {
      get { return this.FModelManager; }
      set { this.SetModelManager(value); }
    }

    /// <summary>
    /// Assigning through this property runs SetBaseAddress, which rebinds the controls outside the
    /// flagged states.
    /// </summary>
    [Browsable(true)]
    public string BaseAddress
    {
      get { return this.FBaseAddress; }
      set { this.SetBaseAddress(value); }
    }

    /// <summary>
    /// This only gates the OnUpdated call at the end of Changed.
    /// </summary>
    [Browsable(true)]
    public bool CallUpdatedForAllAddresses
    {
      get { return this.FCallUpdatedForAllAddresses; }
      set { this.FCallUpdatedForAllAddresses = value; }
    }

    /// <summary>
    /// Reading and writing the handler are synchronized on the instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnUpdated get_OnUpdated()
    {
      return this.FOnUpdated;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnUpdated(TOnUpdated Value)
    {
      this.FOnUpdated = Value;
    }

    /// <summary>
    /// Only one handler is kept. Adding assigns it and replaces any earlier one.
    /// </summary>
    public event TOnUpdated OnUpdated
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { this.set_OnUpdated(value); }
      remove { }
    }

    [return: Borland.Vcl.TComponentName]
    protected internal string GetName()
    {
      return TComponentHelper.GetName(this);
    }

    /// <summary>
    /// The name is read and written through TComponentHelper, with the TComponentName markers on
    /// the accessors.
    /// </summary>
    public string Name
    {
      [return: Borland.Vcl.TComponentName]
      get { return this.GetName(); }
      [param: Borland.Vcl.TComponentName]
      set { this.SetName(value); }
    }

    protected internal virtual void SetName([In] [Borland.Vcl.TComponentName] string NewName)
    {
      TComponentHelper.SetName(this, NewName);
    }

    void __n540d45434920155a96117943.SetName(string NewName)
    {
      this.SetName(NewName);
    }

    public bool stored_Name()
    {
      return TComponentHelper.stored_Name(this);
    }

    [return: Borland.Vcl.Variant]
    protected internal object GetTag()
    {
      return TComponentHelper.GetTag(this);
    }

    /// <summary>
    /// Tag is stored by TComponentHelper as a variant value.
    /// </summary>
    [Borland.Vcl.Variant]
    [Browsable(true)]
    public object Tag
    {
      [return: Borland.Vcl.Variant]
      get { return this.GetTag(); }
      [param: Borland.Vcl.Variant]
      set { this.SetTag(value); }
    }

    protected internal void SetTag([Borland.Vcl.Variant] object Value)
    {
      TComponentHelper.SetTag(this, Value);
    }

    protected internal void ChangeName([In] [Borland.Vcl.TComponentName] string NewName)
    {
      TComponentHelper.ChangeName(this, NewName);
    }

    /// <summary>
    /// This virtual method and the ones below it delegate to TComponentHelper. The matching
    /// explicit interface members call the virtual versions, so a subclass override is used on both
    /// paths.
    /// </summary>
    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TComponentHelper.DefineProperties(this, Filer);
    }

    void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
    {
      TComponentHelper.GetChildren(this, Proc, Root);
    }

    void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root)
    {
      this.GetChildren(Proc, Root);
    }

    protected internal virtual Component GetChildOwner()
    {
      return TComponentHelper.GetChildOwner(this);
    }

    Component __n540d45434920155a96117943.GetChildOwner()
    {
      return this.GetChildOwner();
    }

    protected internal virtual Component GetChildParent()
    {
      return TComponentHelper.GetChildParent(this);
    }

    Component __n540d45434920155a96117943.GetChildParent()
    {
      return this.GetChildParent();
    }

    protected internal virtual MarshalByRefObject GetOwner()
    {
      return TComponentHelper.GetOwner(this);
    }

    MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
    {
      return this.GetOwner();
    }

    protected internal TComponentSite GetSiteObject()
    {
      return TComponentHelper.GetSiteObject(this);
    }

    protected internal void HandleDisposed(object Sender, EventArgs Args)
    {
      TComponentHelper.HandleDisposed(this, Sender, Args);
    }

    protected internal virtual void Loaded()
    {
      TComponentHelper.Loaded(this);
    }

    void __n540d45434920155a96117943.Loaded()
    {
      this.Loaded();
    }

    protected internal virtual void PaletteCreated()
    {
      TComponentHelper.PaletteCreated(this);
    }

    void __n540d45434920155a96117943.PaletteCreated()
    {
      this.PaletteCreated();
    }

    protected internal virtual void ReadState(TReader Reader)
    {
      TComponentHelper.ReadState(this, Reader);
    }

    void __n540d45434920155a96117943.ReadState(TReader Reader)
    {
      this.ReadState(Reader);
    }

    protected internal void SetAncestor(bool Value)
    {
      TComponentHelper.SetAncestor(this, Value);
    }

    protected internal void SetDesigning(bool Value, [Optional, DefaultParameterValue(true)] bool SetChildren)
    {
      TComponentHelper.SetDesigning(this, Value, SetChildren);
    }

    protected internal void SetInline(bool Value)
    {
      TComponentHelper.SetInline(this, Value);
    }

    protected internal void SetDesignInstance(bool Value)
    {
      TComponentHelper.SetDesignInstance(this, Value);
    }

    protected internal virtual void SetChildOrder(Component Child, int Order)
    {
      TComponentHelper.SetChildOrder(this, Child, Order);
    }

    void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
    {
      this.SetChildOrder(Child, Order);
    }

    protected internal virtual void Updating()
    {
      TComponentHelper.Updating(this);
    }

    void __n540d45434920155a96117943.Updating()
    {
      this.Updating();
    }

    protected internal virtual void Updated()
    {
      TComponentHelper.Updated(this);
    }

    void __n540d45434920155a96117943.Updated()
    {
      this.Updated();
    }

    protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
    {
      TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }

    void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
    {
      this.ValidateRename(AComponent, CurName, NewName);
    }

    protected internal virtual void ValidateContainer(Component AComponent)
    {
      TComponentHelper.ValidateContainer(this, AComponent);
    }

    void __n540d45434920155a96117943.ValidateContainer(Component AComponent)
    {
      this.ValidateContainer(AComponent);
    }

    protected internal virtual void ValidateInsert(Component AComponent)
    {
      TComponentHelper.ValidateInsert(this, AComponent);
    }

    void __n540d45434920155a96117943.ValidateInsert(Component AComponent)
    {
      this.ValidateInsert(AComponent);
    }

    protected internal virtual void WriteState(TWriter Writer)
    {
      TComponentHelper.WriteState(this, Writer);
    }

    void __n540d45434920155a96117943.WriteState(TWriter Writer)
    {
      this.WriteState(Writer);
    }

    /// <summary>
    /// These public component services pass straight through to TComponentHelper with this view as
    /// the instance.
    /// </summary>
    public void DestroyComponents()
    {
      TComponentHelper.DestroyComponents(this);
    }

    public void Destroying()
    {
      TComponentHelper.Destroying(this);
    }

    public virtual bool ExecuteAction(TBasicAction Action)
    {
      return TComponentHelper.ExecuteAction(this, Action);
    }

    public Component FindComponent([In] string AName)
    {
      return TComponentHelper.FindComponent(this, AName);
    }

    public void FreeNotification(Component AComponent)
    {
      TComponentHelper.FreeNotification(this, AComponent);
    }

    public void RemoveFreeNotification(Component AComponent)
    {
      TComponentHelper.RemoveFreeNotification(this, AComponent);
    }

    public TComponentEnumerator GetEnumerator()
    {
      return TComponentHelper.GetEnumerator(this);
    }

    public virtual Component GetParentComponent()
    {
      return TComponentHelper.GetParentComponent(this);
    }

    public virtual string GetNamePath()
    {
      return TComponentHelper.GetNamePath(this);
    }

    public virtual bool HasParent()
    {
      return TComponentHelper.HasParent(this);
    }

    public void InsertComponent(Component AComponent)
    {
      TComponentHelper.InsertComponent(this, AComponent);
    }

    public void RemoveComponent(Component AComponent)
    {
      TComponentHelper.RemoveComponent(this, AComponent);
    }

    public virtual void SetParentComponent(Component Value)
    {
      TComponentHelper.SetParentComponent(this, Value);
    }

    public void SetSubComponent(bool IsSubComponent)
    {
      TComponentHelper.SetSubComponent(this, IsSubComponent);
    }

    public virtual bool UpdateAction(TBasicAction Action)
    {
      return TComponentHelper.UpdateAction(this, Action);
    }

    public bool IsImplementorOf([In] [Borland.Delphi.IInterface] object I)
    {
      return TComponentHelper.IsImplementorOf(this, I);
    }

    public bool ReferenceInterface([In] [Borland.Delphi.IInterface] object I, TOperation Operation)
    {
      return TComponentHelper.ReferenceInterface(this, I, Operation);
    }

    /// <summary>
    /// These static helpers act on the given instance, not on this view.
    /// </summary>
    public static void ChangeComponentName(Component Instance, [In] string NewName)
    {
      TComponentHelper.ChangeComponentName(Instance, NewName);
    }

    public static void SetComponentParent(Component Instance, Component Parent)
    {
      TComponentHelper.SetComponentParent(Instance, Parent);
    }

    /// <summary>
    /// Persistence copying is handled by TPersistentHelper.
    /// </summary>
    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    public virtual void Assign(MarshalByRefObject Source)
    {
      TPersistentHelper.Assign(this, Source);
    }

    public virtual IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner(this);
    }

    /// <summary>
    /// Free and the class-level members below delegate to TObjectHelper. The static ones receive
    /// the metaclass as Self.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(4u)]
    public static string ClassName(TView.MetaTView Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(TView.MetaTView Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TView.MetaTView Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(TView.MetaTView Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(TView.MetaTView Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(TView.MetaTView Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4u)]
    public static string MethodName(TView.MetaTView Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// This climbs Parent links until the parent is null, a TForm or a TFrame, and returns that
    /// parent. IsForm tests the control reached, not the parent. For an edit in a panel on a form,
    /// it returns the form with IsForm false. Called again on that form, it returns null, or the
    /// form's own parent with IsForm true.
    /// </summary>
    private static TControl GetParentContainer(TControl Control, out bool IsForm)
    {
      IsForm = false;
      while (Control.Parent != null && !(Control.Parent is TForm) && !(Control.Parent is TFrame))
        Control = Control.Parent;
      TControl LParent;
      if (Control.Parent != null)
      {
        LParent = Control.Parent;
        IsForm = Control is TForm;
      }
      else
        LParent = null;
      return LParent;
    }

    /// <summary>
    /// This scans the components owned by the container and stops at the first TView. It reports
    /// found even when that view has flag 8 set. In that case view stays null, so FindView stops
    /// and returns null.
    /// </summary>
    private static bool FindViewInContainer(TControl Control, out TView view)
    {
      view = null;
      bool LFound = false;
      int LFirst = 0;
      int LLast = TComponentHelper.get_ComponentCount(Control) - 1;
      int LIndex = LFirst;
      if (LLast >= LIndex)
      {
        ++LLast;
        do
        {
          if (TComponentHelper.get_Components(Control, LIndex) is TView)
          {
            if (((int) TComponentHelper.get_ComponentState(TComponentHelper.get_Components(Control, LIndex)) & 8) == 0)
              view = TComponentHelper.get_Components(Control, LIndex) as TView;
            LFound = true;
            break;
          }
          ++LIndex;
        }
        while (LIndex != LLast);
      }
      return LFound;
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class MetaTView : __na21253d601aa31a4612b438b
    {
      /// <summary>
      /// This factory creates a TView with the given owner.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(Component Owner)
      {
        return new TView(Owner);
      }

      protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
      {
        TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
      }

      /// <summary>
      /// The metaclass records TView's type handle, which ties it to instances of this class.
      /// </summary>
      public MetaTView()
      {
        this.FInstanceTypeHandle = typeof (TView).TypeHandle;
      }
    }
  }
}
