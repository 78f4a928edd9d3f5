// Stand-in for VCL.NET's Classes unit (Borland.Vcl): TPersistent (= System.MarshalByRefObject) and
// TComponent (= System.ComponentModel.Component) with their class helpers TPersistentHelper and
// TComponentHelper. Owner, name, tag, owned components and free notifications are kept per instance
// in a side table; the protected virtual methods are reached through the interfaces the classes implement.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
  public enum TOperation { opInsert, opRemove }
  [Flags] public enum TComponentState { csLoading = 1, csReading = 2, csWriting = 4, csDestroying = 8, csDesigning = 16, csAncestor = 32, csUpdating = 64, csFixups = 128, csFreeNotification = 256, csInline = 512, csDesignInstance = 1024 }
  public static class TComponentStateHelper
  {
    public const TComponentState None = 0, csLoading = TComponentState.csLoading, csReading = TComponentState.csReading, csWriting = TComponentState.csWriting,
      csDestroying = TComponentState.csDestroying, csDesigning = TComponentState.csDesigning, csUpdating = TComponentState.csUpdating, csInline = TComponentState.csInline;
  }
  public delegate void TGetChildProc(Component Child);
  /// <summary>The component state flags as some units name them (Borland.Vcl.ComponentState.csDesigning).</summary>
  public static class ComponentState { public const TComponentState csLoading = TComponentState.csLoading, csDestroying = TComponentState.csDestroying, csDesigning = TComponentState.csDesigning; }
  public delegate void TNotifyEvent(object Sender);
  public delegate void TGetStrProc(string S);
  public delegate void TThreadMethod();
  public class TComponentSite : ISite
  {
    public TComponentSite(System.ComponentModel.IComponent component, string name) { Component = component; Name = name; }
    public System.ComponentModel.IComponent Component { get; }
    public IContainer Container => null;
    public bool DesignMode => false;
    public string Name { get; set; }
    public object GetService(Type serviceType) => null;
  }
  public class TComponentEnumerator
  {
    readonly Component FOwner; int FIndex = -1;
    public TComponentEnumerator(Component AOwner) { FOwner = AOwner; }
    public Component Current => TComponentHelper.get_Components(FOwner, FIndex);
    public bool MoveNext() => ++FIndex < TComponentHelper.get_ComponentCount(FOwner);
  }

  /// <summary>The protected virtual methods of TPersistent, as VCL.NET lets the runtime call them.</summary>
  public interface __n55dcf512b8b3d981086a5e3e { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
  public interface IPersistent { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
  public interface IVclPersistent { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
  public interface IPersistentProtected { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
  public interface IPersistentProtectedFriend { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
  public interface IPersistentHelper { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }
  public interface IInnerPersistent { void AssignTo(MarshalByRefObject Dest); void DefineProperties(TFiler Filer); MarshalByRefObject GetOwner(); }

  /// <summary>The protected virtual methods of TComponent, as VCL.NET lets the runtime call them.</summary>
  public interface __n540d45434920155a96117943
  {
    void GetChildren(TGetChildProc Proc, Component Root); Component GetChildOwner(); Component GetChildParent(); void Loaded();
    void Notification(Component AComponent, TOperation Operation); void PaletteCreated(); void ReadState(TReader Reader); void SetChildOrder(Component Child, int Order);
    void SetName(string NewName); void Updated(); void Updating(); void ValidateContainer(Component AComponent); void ValidateInsert(Component AComponent);
    void ValidateRename(Component AComponent, string CurName, string NewName); void WriteState(TWriter Writer);
  }
  public interface IComponent
  {
    void GetChildren(TGetChildProc Proc, Component Root); Component GetChildOwner(); Component GetChildParent(); void Loaded();
    void Notification(Component AComponent, TOperation Operation); void PaletteCreated(); void ReadState(TReader Reader); void SetChildOrder(Component Child, int Order);
    void SetName(string NewName); void Updated(); void Updating(); void ValidateContainer(Component AComponent); void ValidateInsert(Component AComponent);
    void ValidateRename(Component AComponent, string CurName, string NewName); void WriteState(TWriter Writer);
  }
  public interface IVclComponent
  {
    void GetChildren(TGetChildProc Proc, Component Root); Component GetChildOwner(); Component GetChildParent(); void Loaded();
    void Notification(Component AComponent, TOperation Operation); void PaletteCreated(); void ReadState(TReader Reader); void SetChildOrder(Component Child, int Order);
    void SetName(string NewName); void Updated(); void Updating(); void ValidateContainer(Component AComponent); void ValidateInsert(Component AComponent);
    void ValidateRename(Component AComponent, string CurName, string NewName); void WriteState(TWriter Writer);
  }
  public interface IComponentProtectedFriend
  {
    void GetChildren(TGetChildProc Proc, Component Root); Component GetChildOwner(); Component GetChildParent(); void Loaded();
    void Notification(Component AComponent, TOperation Operation); void PaletteCreated(); void ReadState(TReader Reader); void SetChildOrder(Component Child, int Order);
    void SetName(string NewName); void Updated(); void Updating(); void ValidateContainer(Component AComponent); void ValidateInsert(Component AComponent);
    void ValidateRename(Component AComponent, string CurName, string NewName); void WriteState(TWriter Writer);
  }
  public interface IInnerComponent
  {
    void GetChildren(TGetChildProc Proc, Component Root); Component GetChildOwner(); Component GetChildParent(); void Loaded();
    void Notification(Component AComponent, TOperation Operation); void PaletteCreated(); void ReadState(TReader Reader); void SetChildOrder(Component Child, int Order);
    void SetName(string NewName); void Updated(); void Updating(); void ValidateContainer(Component AComponent); void ValidateInsert(Component AComponent);
    void ValidateRename(Component AComponent, string CurName, string NewName); void WriteState(TWriter Writer);
  }

  /// <summary>Calls a protected virtual method through whichever of the interfaces above the object implements.</summary>
  static class TVirtualCall
  {
    internal static bool Call(object o, string name, out object result, params object[] args)
    {
      result = null;
      if (o != null)
        foreach (var i in o.GetType().GetInterfaces())
          if (i.Assembly == typeof(TVirtualCall).Assembly)
          {
            var m = i.GetMethod(name);
            if (m != null && m.GetParameters().Length == args.Length)
            {
              try { result = m.Invoke(o, args); } catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
              return true;
            }
          }
      return false;
    }
    internal static bool Call(object o, string name, params object[] args) => Call(o, name, out _, args);
  }

  public static class TPersistentHelper
  {
    public static void Create(MarshalByRefObject Self) { }
    public static void Assign(MarshalByRefObject Self, MarshalByRefObject Source)
    {
      if (Source != null && TVirtualCall.Call(Source, "AssignTo", Self)) return;
      AssignError(Self, Source);
    }
    public static void AssignTo(MarshalByRefObject Self, MarshalByRefObject Dest) => AssignError(Dest, Self);
    static void AssignError(object Dest, object Source) =>
      throw new EConvertError(string.Format("Cannot assign a {0} to a {1}", Source == null ? "nil" : Source.GetType().Name, Dest == null ? "nil" : Dest.GetType().Name));
    public static void DefineProperties(MarshalByRefObject Self, TFiler Filer) { }
    public static MarshalByRefObject GetOwner(MarshalByRefObject Self) => Self is Component c ? TComponentHelper.get_Owner(c) : null;
    public static string GetNamePath(MarshalByRefObject Self)
    {
      if (Self is Component c) return TComponentHelper.GetName(c);
      return Self.GetType().Name;
    }
    public static IDesignerNotify GetRootDesigner(MarshalByRefObject Self) => null;
  }

  public static class TComponentHelper
  {
    class TState
    {
      public Component Owner; public string Name = ""; public object Tag = 0; public TComponentState State;
      public List<Component> Components; public List<Component> FreeNotifies;
    }
    static readonly ConditionalWeakTable<Component, TState> States = new ConditionalWeakTable<Component, TState>();
    static TState S(Component c) => States.GetValue(c, k => { var s = new TState(); k.Disposed += (o, e) => Destroying(k, true); return s; });

    public static void Create(Component Self, Component AOwner)
    {
      S(Self);
      if (AOwner != null) InsertComponent(AOwner, Self);
    }
    public static Component get_Owner(Component Self) => S(Self).Owner;
    public static Component GetOwner(Component Self) => S(Self).Owner;
    public static string get_Name(Component Self) => S(Self).Name;
    public static string GetName(Component Self) => S(Self).Name;
    public static void set_Name(Component Self, string Value) { if (!TVirtualCall.Call(Self, "SetName", Value)) SetName(Self, Value); }
    public static void SetName(Component Self, string NewName)
    {
      var s = S(Self);
      if (s.Name == NewName) return;
      if (!string.IsNullOrEmpty(NewName) && s.Owner != null)
      {
        var other = FindComponent(s.Owner, NewName);
        if (other != null && other != Self) throw new EComponentError(string.Format("A component named {0} already exists", NewName));
      }
      ChangeName(Self, NewName);
    }
    public static void ChangeName(Component Self, string NewName) { S(Self).Name = NewName ?? ""; }
    public static bool stored_Name(Component Self) => true;
    public static object GetTag(Component Self) => S(Self).Tag;
    public static object get_Tag(Component Self) => S(Self).Tag;
    public static void SetTag(Component Self, object Value) { S(Self).Tag = Value; }
    public static void set_Tag(Component Self, object Value) { S(Self).Tag = Value; }
    public static TComponentState get_ComponentState(Component Self) => S(Self).State;
    public static void SetDesigning(Component Self, bool Value) => SetState(Self, TComponentState.csDesigning, Value);
    public static void ChangeComponentName(Component Self, string NewName) => ChangeName(Self, NewName);
    public static void SetDesigning(Component Self, bool Value, bool SetChildren) { SetDesigning(Self, Value); if (SetChildren && S(Self).Components != null) foreach (var c in S(Self).Components) SetDesigning(c, Value, true); }
    public static void SetInline(Component Self, bool Value) => SetState(Self, TComponentState.csInline, Value);
    public static void SetDesignInstance(Component Self, bool Value) => SetState(Self, TComponentState.csDesignInstance, Value);
    public static void SetAncestor(Component Self, bool Value) => SetState(Self, TComponentState.csAncestor, Value);
    public static void SetSubComponent(Component Self, bool Value) { }
    static void SetState(Component Self, TComponentState f, bool on) { var s = S(Self); s.State = on ? s.State | f : s.State & ~f; }
    public static void Updating(Component Self) => SetState(Self, TComponentState.csUpdating, true);
    public static void Updated(Component Self) => SetState(Self, TComponentState.csUpdating, false);
    public static void Loaded(Component Self) => SetState(Self, TComponentState.csLoading, false);
    internal static void Loading(Component Self) => SetState(Self, TComponentState.csLoading, true);
    public static void Destroying(Component Self) => Destroying(Self, false);
    static void Destroying(Component Self, bool disposed)
    {
      var s = S(Self);
      if (!disposed && (s.State & TComponentState.csDestroying) != 0) return;
      s.State |= TComponentState.csDestroying;
      if (!disposed) return;
      if (s.FreeNotifies != null)
        foreach (var c in s.FreeNotifies.ToArray()) { RemoveFreeNotification(Self, c); NotifyOf(c, Self, TOperation.opRemove); }
      DestroyComponents(Self);
      if (s.Owner != null) RemoveComponent(s.Owner, Self);
    }
    static void NotifyOf(Component Target, Component AComponent, TOperation Operation)
    {
      if (!TVirtualCall.Call(Target, "Notification", AComponent, Operation)) Notification(Target, AComponent, Operation);
    }
    public static int get_ComponentCount(Component Self) => S(Self).Components?.Count ?? 0;
    public static Component get_Components(Component Self, int Index) => S(Self).Components[Index];
    public static int get_ComponentIndex(Component Self) { var o = S(Self).Owner; return o == null ? -1 : S(o).Components.IndexOf(Self); }
    public static TComponentEnumerator GetEnumerator(Component Self) => new TComponentEnumerator(Self);
    public static void InsertComponent(Component Self, Component AComponent)
    {
      TVirtualCall.Call(AComponent, "ValidateContainer", Self);
      TVirtualCall.Call(Self, "ValidateInsert", AComponent);
      var c = S(AComponent);
      if (c.Owner != null) RemoveComponent(c.Owner, AComponent);
      var s = S(Self);
      (s.Components ?? (s.Components = new List<Component>())).Add(AComponent);
      c.Owner = Self;
      NotifyOf(Self, AComponent, TOperation.opInsert);
    }
    public static void RemoveComponent(Component Self, Component AComponent)
    {
      var s = S(Self);
      NotifyOf(Self, AComponent, TOperation.opRemove);
      if (s.Components != null && s.Components.Remove(AComponent)) S(AComponent).Owner = null;
    }
    public static void DestroyComponents(Component Self)
    {
      var s = S(Self);
      while (s.Components != null && s.Components.Count > 0)
      {
        var c = s.Components[s.Components.Count - 1];
        s.Components.RemoveAt(s.Components.Count - 1);
        S(c).Owner = null;
        c.Dispose();
      }
    }
    public static Component FindComponent(Component Self, string AName)
    {
      var s = S(Self);
      if (string.IsNullOrEmpty(AName) || s.Components == null) return null;
      foreach (var c in s.Components) if (string.Equals(S(c).Name, AName, StringComparison.OrdinalIgnoreCase)) return c;
      return null;
    }
    public static void FreeNotification(Component Self, Component AComponent)
    {
      if (AComponent == null || AComponent == Self) return;
      var s = S(Self); var a = S(AComponent);
      if (s.FreeNotifies == null) s.FreeNotifies = new List<Component>();
      if (!s.FreeNotifies.Contains(AComponent)) s.FreeNotifies.Add(AComponent);
      if (a.FreeNotifies == null) a.FreeNotifies = new List<Component>();
      if (!a.FreeNotifies.Contains(Self)) a.FreeNotifies.Add(Self);
      s.State |= TComponentState.csFreeNotification;
    }
    public static void RemoveFreeNotification(Component Self, Component AComponent)
    {
      if (AComponent == null) return;
      S(Self).FreeNotifies?.Remove(AComponent);
      S(AComponent).FreeNotifies?.Remove(Self);
    }
    public static void Notification(Component Self, Component AComponent, TOperation Operation)
    {
      if (Operation == TOperation.opRemove && AComponent != null) RemoveFreeNotification(Self, AComponent);
    }
    public static void HandleDisposed(Component Self, object Sender, EventArgs Args) { }
    public static TComponentSite GetSiteObject(Component Self) => Self.Site as TComponentSite;
    public static string GetNamePath(Component Self) => S(Self).Name;
    public static void DefineProperties(Component Self, TFiler Filer) { }
    public static void GetChildren(Component Self, TGetChildProc Proc, Component Root) { }
    public static Component GetChildOwner(Component Self) => null;
    public static Component GetChildParent(Component Self) => Self;
    public static Component GetParentComponent(Component Self) => null;
    public static bool HasParent(Component Self) => false;
    public static void SetParentComponent(Component Self, Component Value) { }
    public static void SetComponentParent(Component Self, Component Value) { }
    public static void SetChildOrder(Component Self, Component Child, int Order) { }
    public static void PaletteCreated(Component Self) { }
    public static void ReadState(Component Self, TReader Reader) { }
    public static void WriteState(Component Self, TWriter Writer) { }
    public static void ValidateRename(Component Self, Component AComponent, string CurName, string NewName)
    {
      if (AComponent != null && !string.IsNullOrEmpty(NewName) && !string.Equals(CurName, NewName, StringComparison.OrdinalIgnoreCase) && FindComponent(Self, NewName) != null)
        throw new EComponentError(string.Format("A component named {0} already exists", NewName));
    }
    public static void ValidateContainer(Component Self, Component AComponent) { }
    public static void ValidateInsert(Component Self, Component AComponent) { }
    public static bool IsImplementorOf(Component Self, object I) => I != null && ReferenceEquals(I, Self);
    public static bool ReferenceInterface(Component Self, object I, TOperation Operation) => I != null;
    public static bool ExecuteAction(Component Self, Component Action) => false;
    public static bool UpdateAction(Component Self, Component Action) => false;
    public static void UpdateRegistry(object Self, bool Register, string ClassID, string ProgID) { }
  }

  public class EComponentError : Exception { public EComponentError(string Msg) : base(Msg) { } }
}

namespace Borland.Vcl.Classes { internal static class __Marker { } }
namespace Borland.Delphi.Classes { internal static class __Marker { } }
namespace Borland.Vcl
{
  /// <summary>Delphi's `in` on the component state set (callers write State.Contains(csDestroying)).</summary>
  public static class TComponentStateSetHelper { public static bool Contains(this TComponentState State, TComponentState Element) { return (State & Element) != 0; } }
}
