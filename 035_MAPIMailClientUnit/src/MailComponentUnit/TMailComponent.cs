/*
 * Wraps a mail manager in a VCL-style component. The constructor registers MAPI, SMTP and mailto
 * clients with the TMailManager returned by GetInstance, except at design time. SendMail, the
 * activation methods and the client lookups then forward straight to that manager. Every other
 * member hands its work to TComponentHelper, TPersistentHelper or TObjectHelper, passing this or
 * the metaclass as the first argument. Explicit interface members forward to protected virtual
 * methods, so subclass overrides are reached through the interfaces too.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace MailComponentUnit
{
  [Borland.Delphi.TUnitNameAttribute("MailComponentUnit")]
  public partial class TMailComponent : System.ComponentModel.Component, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
  {
    /// <summary>
    /// Builds the component against its owner. Outside the designer it then registers three new
    /// client objects, one per call, in the order MAPI, SMTP, mailto.
    /// </summary>
    public TMailComponent(System.ComponentModel.Component Owner)
    {
      TComponentHelper.Create(this, Owner);
      // The bitwise AND with csDesigning is nonzero only when the component is created in a
      // designer; then no clients are registered, so dropping it on a form at design time leaves
      // the manager untouched.
      if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
      {
        // Each non-design construction makes three more RegisterMailClient calls with fresh
        // objects, so two components make six calls. How repeats and ordering are handled is
        // decided by RegisterMailClient, and index-based activation depends on it.
        MailManagerUnit.TMailManager.GetInstance().RegisterMailClient(new MAPI_MailClientUnit.TMapi_MailClient());
        MailManagerUnit.TMailManager.GetInstance().RegisterMailClient(new SMTP_MailClientUnit.TSmtp_MailClient());
        MailManagerUnit.TMailManager.GetInstance().RegisterMailClient(new MailTo_MailClientUnit.TMailTo_MailClient());
      }
    }
    /// <summary>
    /// From here to GetMailClientCount, each member calls TMailManager.GetInstance() on every call
    /// and forwards its argument unchanged. This component adds no checks of its own, and the
    /// result is whatever the manager returns.
    /// </summary>
    public bool SendMail(MailManagerUnit.TMail Mail)
    {
      return MailManagerUnit.TMailManager.GetInstance().SendMail(Mail);
    }
    /// <summary>
    /// Selects the active client by position. Out-of-range indexes are left to the manager.
    /// </summary>
    public void ActivateMailClient(int Index)
    {
      MailManagerUnit.TMailManager.GetInstance().ActivateMailClient(Index);
    }
    /// <summary>
    /// Selects the active client by GUID string. An unknown GUID is handled, or not, by the
    /// manager.
    /// </summary>
    public void ActivateMailClient(string ClientGuid)
    {
      MailManagerUnit.TMailManager.GetInstance().ActivateMailClient(ClientGuid);
    }
    public MailManagerUnit.TMailClient GetActiveClient()
    {
      return MailManagerUnit.TMailManager.GetInstance().GetActiveClient();
    }
    /// <summary>
    /// Index and GUID overloads mirror the two ActivateMailClient overloads, but return the client
    /// instead of activating it.
    /// </summary>
    public MailManagerUnit.TMailClient GetMailClient(int Index)
    {
      return MailManagerUnit.TMailManager.GetInstance().GetMailClient(Index);
    }
    public MailManagerUnit.TMailClient GetMailClient(string ClientGuid)
    {
      return MailManagerUnit.TMailManager.GetInstance().GetMailClient(ClientGuid);
    }
    public int GetMailClientCount()
    {
      return MailManagerUnit.TMailManager.GetInstance().GetMailClientCount();
    }
    /// <summary>
    /// Reads and writes go through GetName and SetName. Because SetName is virtual, a subclass
    /// override also changes what assigning Name does.
    /// </summary>
    public string Name
    {
      [return: Borland.Vcl.TComponentName]
      get
      {
        string Result = string.Empty;
        Result = this.GetName();
        return Result;
      }
      [param: Borland.Vcl.TComponentName]
      set
      {
        this.SetName(value);
      }
    }
    /// <summary>
    /// Not virtual: subclasses can change how a name is set but not how it is read.
    /// </summary>
    [return: TComponentName]
    protected internal string GetName()
    {
      string Result = string.Empty;
      Result = TComponentHelper.GetName(this);
      return Result;
    }
    /// <summary>
    /// Explicit interface members like this one only call the protected virtual method of the same
    /// name, so a caller holding the interface reaches any subclass override.
    /// </summary>
    void __n540d45434920155a96117943.SetName(string NewName)
    {
      this.SetName(NewName);
    }
    protected internal virtual void SetName([System.Runtime.InteropServices.InAttribute()][TComponentName] string NewName)
    {
      TComponentHelper.SetName(this, NewName);
    }
    /// <summary>
    /// Returns the helper's decision on whether Name is stored.
    /// </summary>
    public bool stored_Name()
    {
      return TComponentHelper.stored_Name(this);
    }
    /// <summary>
    /// An untyped value marked as Variant and shown in property browsers; it is read and written
    /// only through TComponentHelper.
    /// </summary>
    [Borland.Vcl.Variant]
    [System.ComponentModel.Browsable(true)]
    public object Tag
    {
      [return: Borland.Vcl.Variant]
      get
      {
        return this.GetTag();
      }
      [param: Borland.Vcl.Variant]
      set
      {
        this.SetTag(value);
      }
    }
    [return: Borland.Vcl.Variant]
    protected internal object GetTag()
    {
      return TComponentHelper.GetTag(this);
    }
    protected internal void SetTag([Borland.Vcl.Variant] object Value)
    {
      TComponentHelper.SetTag(this, Value);
    }
    /// <summary>
    /// Unlike SetName, this is neither virtual nor reachable through the interface; it calls the
    /// helper's ChangeName directly.
    /// </summary>
    protected internal void ChangeName([System.Runtime.InteropServices.InAttribute()][TComponentName] string NewName)
    {
      TComponentHelper.ChangeName(this, NewName);
    }
    /// <summary>
    /// Explicit member of the second interface, forwarding to the overridable DefineProperties
    /// below.
    /// </summary>
    void __n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      this.DefineProperties(Filer);
    }
    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      TComponentHelper.DefineProperties(this, Filer);
    }
    void __n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
    {
      this.GetChildren(Proc, Root);
    }
    protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
    {
      TComponentHelper.GetChildren(this, Proc, Root);
    }
    System.ComponentModel.Component __n540d45434920155a96117943.GetChildOwner()
    {
      return this.GetChildOwner();
    }
    protected internal virtual System.ComponentModel.Component GetChildOwner()
    {
      return TComponentHelper.GetChildOwner(this);
    }
    System.ComponentModel.Component __n540d45434920155a96117943.GetChildParent()
    {
      return this.GetChildParent();
    }
    protected internal virtual System.ComponentModel.Component GetChildParent()
    {
      return TComponentHelper.GetChildParent(this);
    }
    System.MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
    {
      return this.GetOwner();
    }
    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      return TComponentHelper.GetOwner(this);
    }
    protected internal Borland.Vcl.TComponentSite GetSiteObject()
    {
      return TComponentHelper.GetSiteObject(this);
    }
    protected internal void HandleDisposed(object Sender, System.EventArgs Args)
    {
      TComponentHelper.HandleDisposed(this, Sender, Args);
    }
    void __n540d45434920155a96117943.Loaded()
    {
      this.Loaded();
    }
    protected internal virtual void Loaded()
    {
      TComponentHelper.Loaded(this);
    }
    void __n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
    {
      this.Notification(AComponent, Operation);
    }
    protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
    {
      TComponentHelper.Notification(this, AComponent, Operation);
    }
    void __n540d45434920155a96117943.PaletteCreated()
    {
      this.PaletteCreated();
    }
    protected internal virtual void PaletteCreated()
    {
      TComponentHelper.PaletteCreated(this);
    }
    void __n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader)
    {
      this.ReadState(Reader);
    }
    protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
    {
      TComponentHelper.ReadState(this, Reader);
    }
    /// <summary>
    /// SetAncestor, SetDesigning, SetInline and SetDesignInstance are non-virtual and sit on
    /// neither interface; each passes its flag straight to the helper.
    /// </summary>
    protected internal void SetAncestor(bool Value)
    {
      TComponentHelper.SetAncestor(this, Value);
    }
    /// <summary>
    /// The attribute records true as the default for SetChildren.
    /// </summary>
    protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool SetChildren)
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
    void __n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order)
    {
      this.SetChildOrder(Child, Order);
    }
    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
    {
      TComponentHelper.SetChildOrder(this, Child, Order);
    }
    void __n540d45434920155a96117943.Updating()
    {
      this.Updating();
    }
    protected internal virtual void Updating()
    {
      TComponentHelper.Updating(this);
    }
    void __n540d45434920155a96117943.Updated()
    {
      this.Updated();
    }
    protected internal virtual void Updated()
    {
      TComponentHelper.Updated(this);
    }
    void __n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.InAttribute()] string CurName, [System.Runtime.InteropServices.InAttribute()] string NewName)
    {
      this.ValidateRename(AComponent, CurName, NewName);
    }
    protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.InAttribute()] string CurName, [System.Runtime.InteropServices.InAttribute()] string NewName)
    {
      TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }
    void __n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
    {
      this.ValidateContainer(AComponent);
    }
    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.ValidateContainer(this, AComponent);
    }
    void __n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
    {
      this.ValidateInsert(AComponent);
    }
    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.ValidateInsert(this, AComponent);
    }
    void __n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer)
    {
      this.WriteState(Writer);
    }
    protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
    {
      TComponentHelper.WriteState(this, Writer);
    }
    /// <summary>
    /// Public members from here to ReferenceInterface call the matching TComponentHelper method
    /// with this first and return its result unchanged.
    /// </summary>
    public void DestroyComponents()
    {
      TComponentHelper.DestroyComponents(this);
    }
    public void Destroying()
    {
      TComponentHelper.Destroying(this);
    }
    /// <summary>
    /// ExecuteAction and UpdateAction are virtual, so a subclass can handle actions before or
    /// instead of the helper.
    /// </summary>
    public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
    {
      return TComponentHelper.ExecuteAction(this, Action);
    }
    public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.InAttribute()] string AName)
    {
      return TComponentHelper.FindComponent(this, AName);
    }
    public void FreeNotification(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.FreeNotification(this, AComponent);
    }
    public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.RemoveFreeNotification(this, AComponent);
    }
    public Borland.Vcl.TComponentEnumerator GetEnumerator()
    {
      return TComponentHelper.GetEnumerator(this);
    }
    public virtual System.ComponentModel.Component GetParentComponent()
    {
      return TComponentHelper.GetParentComponent(this);
    }
    public virtual string GetNamePath()
    {
      string Result = string.Empty;
      Result = TComponentHelper.GetNamePath(this);
      return Result;
    }
    public virtual bool HasParent()
    {
      return TComponentHelper.HasParent(this);
    }
    public void InsertComponent(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.InsertComponent(this, AComponent);
    }
    public void RemoveComponent(System.ComponentModel.Component AComponent)
    {
      TComponentHelper.RemoveComponent(this, AComponent);
    }
    public virtual void SetParentComponent(System.ComponentModel.Component Value)
    {
      TComponentHelper.SetParentComponent(this, Value);
    }
    public void SetSubComponent(bool IsSubComponent)
    {
      TComponentHelper.SetSubComponent(this, IsSubComponent);
    }
    public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
    {
      return TComponentHelper.UpdateAction(this, Action);
    }
    public bool IsImplementorOf([Borland.Delphi.IInterface][System.Runtime.InteropServices.InAttribute()] object I)
    {
      return TComponentHelper.IsImplementorOf(this, I);
    }
    public bool ReferenceInterface([Borland.Delphi.IInterface][System.Runtime.InteropServices.InAttribute()] object I, Borland.Vcl.TOperation Operation)
    {
      return TComponentHelper.ReferenceInterface(this, I, Operation);
    }
    /// <summary>
    /// Static, and acts on the Instance argument rather than on this component.
    /// </summary>
    public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.InAttribute()] string NewName)
    {
      TComponentHelper.ChangeComponentName(Instance, NewName);
    }
    public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
    {
      TComponentHelper.SetComponentParent(Instance, Parent);
    }
    /// <summary>
    /// AssignTo, Assign and GetRootDesigner use TPersistentHelper instead of TComponentHelper.
    /// </summary>
    void __n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }
    public virtual void Assign(System.MarshalByRefObject Source)
    {
      TPersistentHelper.Assign(this, Source);
    }
    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner(this);
    }
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    /// <summary>
    /// Class functions take the metaclass as Self instead of an instance, so they can be called
    /// with MetaTMailComponent.Instance without creating a component.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(TMethodKind.mkClassFunction)]
    public static string ClassName(TMailComponent.MetaTMailComponent Self)
    {
      string Result = string.Empty;
      Result = TObjectHelper.ClassName(Self);
      return Result;
    }
    [Borland.Delphi.TMethodAttribute(TMethodKind.mkClassFunction)]
    public static bool ClassNameIs(TMailComponent.MetaTMailComponent Self, [System.Runtime.InteropServices.InAttribute()] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [Borland.Delphi.TMethodAttribute(TMethodKind.mkClassFunction)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TMailComponent.MetaTMailComponent Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    [Borland.Delphi.TMethodAttribute(TMethodKind.mkClassFunction)]
    public static System.Type ClassInfo(TMailComponent.MetaTMailComponent Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    [Borland.Delphi.TMethodAttribute(TMethodKind.mkClassFunction)]
    public static bool InheritsFrom(TMailComponent.MetaTMailComponent Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [Borland.Delphi.TMethodAttribute(TMethodKind.mkClassFunction)]
    public static System.Reflection.MemberInfo MethodAddress(TMailComponent.MetaTMailComponent Self, [System.Runtime.InteropServices.InAttribute()] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [Borland.Delphi.TMethodAttribute(TMethodKind.mkClassFunction)]
    public static string MethodName(TMailComponent.MetaTMailComponent Self, System.Reflection.MemberInfo ACode)
    {
      string Result = string.Empty;
      Result = TObjectHelper.MethodName(Self, ACode);
      return Result;
    }
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    /// <summary>
    /// Message is passed by ref, so the helper may replace the caller's object.
    /// </summary>
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Runs the class constructor of MailComponentUnit.Units.MailComponentUnit before the first
    /// TMailComponent is created or any static member is used.
    /// </summary>
    static TMailComponent()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MailComponentUnit.Units.MailComponentUnit).TypeHandle);
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTMailComponent : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public MetaTMailComponent()
      {
        this.FInstanceTypeHandle = typeof(TMailComponent).TypeHandle;
      }
      static MetaTMailComponent()
      {
        // Instance is set before TMailComponent's class constructor is forced, so that constructor
        // already sees it.
        Instance = new TMailComponent.MetaTMailComponent();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMailComponent).TypeHandle);
      }
      /// <summary>
      /// Goes through the owner constructor, so a component created this way also registers the
      /// three mail clients when not designing.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component Owner)
      {
        return new TMailComponent(Owner);
      }
      /// <summary>
      /// Passes the metaclass itself, not an instance, as the helper's first argument.
      /// </summary>
      protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.InAttribute()] string ClassID, [System.Runtime.InteropServices.InAttribute()] string ProgID)
      {
        TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
      }
    }
  }
}
