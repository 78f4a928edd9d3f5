// Stand-in for VCL.NET's Classes unit: TPersistent and TComponent as base classes for the VCL stand-in's own
// controls, dialogs, menus and graphics objects. First-commit code derives from System.ComponentModel.Component
// and calls TComponentHelper; these classes hand on to the same helpers, so both kinds share one owner tree.
using System;
using System.ComponentModel;

namespace Borland.Vcl
{
  public class TPersistent : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e
  {
    public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign(this, Source);
    protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);
    protected internal virtual void DefineProperties(TFiler Filer) { }
    protected internal virtual MarshalByRefObject GetOwner() => null;
    void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
    void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) => DefineProperties(Filer);
    MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() => GetOwner();
    public virtual void Destroy() { }
  }

  public class TComponent : Component, __n540d45434920155a96117943
  {
    public TComponent(Component AOwner) { TComponentHelper.Create(this, AOwner); }
    public Component Owner => TComponentHelper.get_Owner(this);
    public string Name { get => TComponentHelper.get_Name(this); set => TComponentHelper.set_Name(this, value); }
    public int Tag { get => Convert.ToInt32(TComponentHelper.get_Tag(this)); set => TComponentHelper.SetTag(this, value); }
    public int ComponentCount => TComponentHelper.get_ComponentCount(this);
    public Component get_Components(int Index) => TComponentHelper.get_Components(this, Index);
    public int ComponentIndex => TComponentHelper.get_ComponentIndex(this);
    public TComponentState ComponentState => TComponentHelper.get_ComponentState(this);
    public Component FindComponent(string AName) => TComponentHelper.FindComponent(this, AName);
    public void InsertComponent(Component AComponent) => TComponentHelper.InsertComponent(this, AComponent);
    public void RemoveComponent(Component AComponent) => TComponentHelper.RemoveComponent(this, AComponent);
    public void DestroyComponents() => TComponentHelper.DestroyComponents(this);
    public void FreeNotification(Component AComponent) => TComponentHelper.FreeNotification(this, AComponent);
    public void RemoveFreeNotification(Component AComponent) => TComponentHelper.RemoveFreeNotification(this, AComponent);
    public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign(this, Source);
    /// <summary>Delphi's destructor: Free, FreeAndNil, Dispose and an owner freeing its components run it (Delphi for .NET's
    /// Dispose is the destructor), in csDestroying as BeforeDestruction leaves it; an override calls base.Destroy(), which disposes.</summary>
    public virtual void Destroy() { FDestroying = true; Dispose(); }
    bool FDestroying;
    protected override void Dispose(bool disposing) { if (disposing && !FDestroying) { TComponentHelper.Destroying(this); Destroy(); } else base.Dispose(disposing); }
    protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);
    protected internal virtual void DefineProperties(TFiler Filer) { }
    public virtual void AfterConstruction() { }
    protected internal bool Disposed_;
    protected internal virtual void Notification(Component AComponent, TOperation Operation) => TComponentHelper.Notification(this, AComponent, Operation);
    protected internal virtual void Loaded() => TComponentHelper.Loaded(this);
    protected internal virtual void SetName(string NewName) => TComponentHelper.SetName(this, NewName);
    protected internal virtual void GetChildren(TGetChildProc Proc, Component Root) { }
    protected internal virtual void ValidateInsert(Component AComponent) { }
    protected internal virtual void ReadState(TReader Reader) { }
    protected internal virtual Component GetChildOwner() => null;
    void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root) => GetChildren(Proc, Root);
    Component __n540d45434920155a96117943.GetChildOwner() => null;
    Component __n540d45434920155a96117943.GetChildParent() => this;
    void __n540d45434920155a96117943.Loaded() => Loaded();
    void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation) => Notification(AComponent, Operation);
    void __n540d45434920155a96117943.PaletteCreated() { }
    void __n540d45434920155a96117943.ReadState(TReader Reader) { }
    void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order) { }
    void __n540d45434920155a96117943.SetName(string NewName) => SetName(NewName);
    void __n540d45434920155a96117943.Updated() => TComponentHelper.Updated(this);
    void __n540d45434920155a96117943.Updating() => TComponentHelper.Updating(this);
    void __n540d45434920155a96117943.ValidateContainer(Component AComponent) { }
    void __n540d45434920155a96117943.ValidateInsert(Component AComponent) => ValidateInsert(AComponent);
    void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName) { }
    void __n540d45434920155a96117943.WriteState(TWriter Writer) { }
  }
}
