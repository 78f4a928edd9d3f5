/*
 * Wraps a content manager as a designable VCL component. The module-active, hide-module and demo
 * handlers are stored on the component while the flag bit is set in its ComponentState; otherwise
 * they are forwarded to the object returned by TContentManager.GetInstance(). StartLoad passes
 * FileName to that object's ReadContent when the file exists. A static counter makes a second live
 * instance throw in its constructor until the first is disposed. Nearly every other member
 * forwards to TComponentHelper, TPersistentHelper or TObjectHelper, with explicit interface
 * members calling the protected virtual ones so overrides are reached either way.
 */
namespace ContentManagerComponentUnit
{
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ContentManagerUnit;

[Borland.Delphi.TUnitNameAttribute("ContentManagerComponentUnit")]
public partial class TContentManagerComponent : System.ComponentModel.Component, System.IDisposable, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
{
    /// <summary>
    /// Bit mask every handler accessor tests against ComponentState. For example, a state of 17 has
    /// bit 16 set and uses the component's own fields, while a state of 1 does not and goes to the
    /// content manager instance.
    /// </summary>
    private const int csDesigningFlag = 16;

    /// <summary>
    /// The same bit test runs on every read, so the handler returned depends on the component state
    /// at call time. A handler stored in FOnIsModuleActive is not visible here once the bit is
    /// clear, and the reverse also holds.
    /// </summary>
    internal ContentManagerUnit.TIsModuleActiveEvent GetIsModuleActive()
    {
        TIsModuleActiveEvent Result;
        // The state is cast to int before masking, so only bit 16 matters and any other state bits
        // are ignored.
        if (((int) TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
        {
            Result = FOnIsModuleActive;
        }
        else
        {
            Result = TContentManager.GetInstance().OnIsModuleActive;
        }
        return Result;
    }

    /// <summary>
    /// Mirrors GetIsModuleActive. A single call writes to exactly one of the two stores, the local
    /// field or the manager's OnIsModuleActive, never both.
    /// </summary>
    internal void SetIsModuleActive(ContentManagerUnit.TIsModuleActiveEvent Value)
    {
        if (((int) TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
        {
            FOnIsModuleActive = Value;
        }
        else
        {
            // This replaces the handler on the manager instance itself, so it affects every other
            // reader of GetInstance().OnIsModuleActive, not only this component; passing null
            // clears it there.
            TContentManager.GetInstance().OnIsModuleActive = Value;
        }
    }

    /// <summary>
    /// Same bit-based routing as GetIsModuleActive, for the hide-module handler.
    /// </summary>
    internal ContentManagerUnit.TIsHideModuleEvent GetIsHideModule()
    {
        TIsHideModuleEvent Result;
        if (((int) TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
        {
            Result = FOnIsHideModule;
        }
        else
        {
            Result = TContentManager.GetInstance().OnIsHideModule;
        }
        return Result;
    }

    /// <summary>
    /// Same routing as SetIsModuleActive; outside the flagged state it overwrites the manager's
    /// OnIsHideModule.
    /// </summary>
    internal void SetIsHideModule(ContentManagerUnit.TIsHideModuleEvent Value)
    {
        if (((int) TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
        {
            FOnIsHideModule = Value;
        }
        else
        {
            TContentManager.GetInstance().OnIsHideModule = Value;
        }
    }

    /// <summary>
    /// Same bit-based routing as GetIsModuleActive, for the demo handler.
    /// </summary>
    internal ContentManagerUnit.TIsDemoEvent GetIsDemo()
    {
        TIsDemoEvent Result;
        if (((int) TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
        {
            Result = FOnIsDemo;
        }
        else
        {
            Result = TContentManager.GetInstance().OnIsDemo;
        }
        return Result;
    }

    /// <summary>
    /// Same routing as SetIsModuleActive; outside the flagged state it overwrites the manager's
    /// OnIsDemo.
    /// </summary>
    internal void SetIsDemo(ContentManagerUnit.TIsDemoEvent Value)
    {
        if (((int) TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
        {
            FOnIsDemo = Value;
        }
        else
        {
            TContentManager.GetInstance().OnIsDemo = Value;
        }
    }

    /// <summary>
    /// Only calls TComponentHelper.Loaded. No handler is copied between stores and no content is
    /// read here, so loading still needs an explicit StartLoad call.
    /// </summary>
    protected internal virtual void Loaded()
    {
        TComponentHelper.Loaded(this);
    }

    /// <summary>
    /// Explicit interface member that calls the virtual Loaded, so a subclass override also runs
    /// when this is reached through the interface.
    /// </summary>
    void Borland.Vcl.__n540d45434920155a96117943.Loaded()
    {
        this.Loaded();
    }

    /// <summary>
    /// TComponentHelper.Create runs before the counter check, and Counter rises only after the
    /// check passes. With Counter at 1, a second construction throws and Counter stays 1.
    /// </summary>
    public TContentManagerComponent(System.ComponentModel.Component AOwner)
    {
        TComponentHelper.Create(this, AOwner);
        if (Counter > 0) throw new System.Exception("TContentManagerComponent is a singleton and should never exist more than once in an application.");
        Counter++;
    }

    /// <summary>
    /// The Disposed_ guard turns repeat calls into no-ops, so Counter drops only once per instance.
    /// After the only instance is disposed, Counter is back at 0 and a new component can be built.
    /// </summary>
    public virtual void Dispose()
    {
        if (!Disposed_)
        {
            Counter--;
            // Counter is lowered before base.Dispose runs, and Disposed_ is set only after it
            // returns.
            base.Dispose();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Reads content only when FileExists is true for the stored name. Otherwise it returns without
    /// reading and without an error, so a caller can't tell from this method alone whether anything
    /// loaded.
    /// </summary>
    public void StartLoad()
    {
        if (SysUtils.FileExists(FFileName))
        {
            // FileName returns FFileName, so the name passed on is the same one just tested.
            TContentManager.GetInstance().ReadContent(this.FileName);
        }
    }

    /// <summary>
    /// Plain storage with no check. Changing it triggers no read; the new name is used at the next
    /// StartLoad.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public string FileName
    {
        get
        {
            return FFileName;
        }
        set
        {
            FFileName = value;
        }
    }

    /// <summary>
    /// Synchronized locks on this instance, so handler reads, writes and the event add/remove
    /// accessors of one component can't interleave.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public ContentManagerUnit.TIsModuleActiveEvent get_OnIsModuleActive()
    {
        return this.GetIsModuleActive();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnIsModuleActive(ContentManagerUnit.TIsModuleActiveEvent Value)
    {
        this.SetIsModuleActive(Value);
    }

    /// <summary>
    /// Holds a single handler rather than a multicast list. Add replaces whatever was there, and
    /// remove clears only when the given delegate equals the current one. For example, adding A
    /// then B leaves only B, and a later remove of A leaves B in place.
    /// </summary>
    public event TIsModuleActiveEvent OnIsModuleActive
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            this.set_OnIsModuleActive(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            // Delegate == compares target and method, so a separately created delegate to the same
            // method on the same object also clears the handler.
            if (this.get_OnIsModuleActive() == value) this.set_OnIsModuleActive(null);
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public ContentManagerUnit.TIsHideModuleEvent get_OnIsHideModule()
    {
        return this.GetIsHideModule();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnIsHideModule(ContentManagerUnit.TIsHideModuleEvent Value)
    {
        this.SetIsHideModule(Value);
    }

    /// <summary>
    /// Same single-handler add and compare-then-clear remove as OnIsModuleActive, routed through
    /// the hide-module accessors.
    /// </summary>
    public event TIsHideModuleEvent OnIsHideModule
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            this.set_OnIsHideModule(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            if (this.get_OnIsHideModule() == value) this.set_OnIsHideModule(null);
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public ContentManagerUnit.TIsDemoEvent get_OnIsDemo()
    {
        return this.GetIsDemo();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnIsDemo(ContentManagerUnit.TIsDemoEvent Value)
    {
        this.SetIsDemo(Value);
    }

    /// <summary>
    /// Same single-handler add and compare-then-clear remove as OnIsModuleActive, routed through
    /// the demo accessors.
    /// </summary>
    public event TIsDemoEvent OnIsDemo
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            this.set_OnIsDemo(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            if (this.get_OnIsDemo() == value) this.set_OnIsDemo(null);
        }
    }

    [return: Borland.Vcl.TComponentName()]
    protected internal string GetName()
    {
        return TComponentHelper.GetName(this);
    }

    [System.Runtime.CompilerServices.SpecialName]
    [return: Borland.Vcl.TComponentName()]
    public string get_Name()
    {
        return this.GetName();
    }

    /// <summary>
    /// set_Name and the interface member both reach this virtual method, so an override applies to
    /// every rename path.
    /// </summary>
    protected internal virtual void SetName([In] [Borland.Vcl.TComponentName()] string NewName)
    {
        TComponentHelper.SetName(this, NewName);
    }

    void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
    {
        this.SetName(NewName);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Name([In] [Borland.Vcl.TComponentName()] string NewName)
    {
        this.SetName(NewName);
    }

    /// <summary>
    /// The answer comes entirely from TComponentHelper.stored_Name; this class adds no condition of
    /// its own.
    /// </summary>
    public bool stored_Name()
    {
        return TComponentHelper.stored_Name(this);
    }

    [return: Borland.Vcl.Variant()]
    protected internal object GetTag()
    {
        return TComponentHelper.GetTag(this);
    }

    /// <summary>
    /// The value is kept by TComponentHelper, not in a field here. It is typed as object with the
    /// Variant attribute, so any value can be stored and is returned unchanged in type by the
    /// getter.
    /// </summary>
    [Borland.Vcl.Variant()]
    [System.ComponentModel.Browsable(true)]
    public object Tag
    {
        [return: Borland.Vcl.Variant()]
        get
        {
            return this.GetTag();
        }
        [param: Borland.Vcl.Variant()]
        set
        {
            this.SetTag(value);
        }
    }

    protected internal void SetTag([Borland.Vcl.Variant()] object Value)
    {
        TComponentHelper.SetTag(this, Value);
    }

    /// <summary>
    /// Unlike SetName, this is not virtual and has no interface counterpart, so a subclass can't
    /// intercept it.
    /// </summary>
    protected internal void ChangeName([In] [Borland.Vcl.TComponentName()] string NewName)
    {
        TComponentHelper.ChangeName(this, NewName);
    }

    protected internal virtual void DefineProperties(TFiler Filer)
    {
        TComponentHelper.DefineProperties(this, Filer);
    }

    /// <summary>
    /// Explicit member of __n55dcf512b8b3d981086a5e3e that forwards to the virtual
    /// DefineProperties, keeping subclass overrides in effect when called through the interface.
    /// </summary>
    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
    {
        this.DefineProperties(Filer);
    }

    protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
    {
        TComponentHelper.GetChildren(this, Proc, Root);
    }

    void Borland.Vcl.__n540d45434920155a96117943.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
    {
        this.GetChildren(Proc, Root);
    }

    protected internal virtual System.ComponentModel.Component GetChildOwner()
    {
        return TComponentHelper.GetChildOwner(this);
    }

    System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
    {
        return this.GetChildOwner();
    }

    protected internal virtual System.ComponentModel.Component GetChildParent()
    {
        return TComponentHelper.GetChildParent(this);
    }

    System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
    {
        return this.GetChildParent();
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
        return TComponentHelper.GetOwner(this);
    }

    System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
    {
        return this.GetOwner();
    }

    /// <summary>
    /// Returns whatever TComponentHelper.GetSiteObject holds for this component; nothing is cached
    /// here.
    /// </summary>
    protected internal TComponentSite GetSiteObject()
    {
        return TComponentHelper.GetSiteObject(this);
    }

    /// <summary>
    /// Sender and Args are passed to TComponentHelper unchanged, together with this component.
    /// </summary>
    protected internal void HandleDisposed(object Sender, System.EventArgs Args)
    {
        TComponentHelper.HandleDisposed(this, Sender, Args);
    }

    /// <summary>
    /// Overrides of Notification are reached from both this method and the explicit interface
    /// member below.
    /// </summary>
    protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
    {
        TComponentHelper.Notification(this, AComponent, Operation);
    }

    void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
    {
        this.Notification(AComponent, Operation);
    }

    protected internal virtual void PaletteCreated()
    {
        TComponentHelper.PaletteCreated(this);
    }

    void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
    {
        this.PaletteCreated();
    }

    /// <summary>
    /// ReadState and WriteState both leave streaming entirely to TComponentHelper; the FileName and
    /// handler values are not part of any extra handling here.
    /// </summary>
    protected internal virtual void ReadState(TReader Reader)
    {
        TComponentHelper.ReadState(this, Reader);
    }

    void Borland.Vcl.__n540d45434920155a96117943.ReadState(TReader Reader)
    {
        this.ReadState(Reader);
    }

    protected internal void SetAncestor(bool Value)
    {
        TComponentHelper.SetAncestor(this, Value);
    }

    /// <summary>
    /// SetChildren carries a metadata default of true; both flags go unchanged to
    /// TComponentHelper.SetDesigning.
    /// </summary>
    protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren)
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

    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
    {
        TComponentHelper.SetChildOrder(this, Child, Order);
    }

    void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order)
    {
        this.SetChildOrder(Child, Order);
    }

    protected internal virtual void Updating()
    {
        TComponentHelper.Updating(this);
    }

    void Borland.Vcl.__n540d45434920155a96117943.Updating()
    {
        this.Updating();
    }

    protected internal virtual void Updated()
    {
        TComponentHelper.Updated(this);
    }

    void Borland.Vcl.__n540d45434920155a96117943.Updated()
    {
        this.Updated();
    }

    protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
    {
        TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }

    void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
    {
        this.ValidateRename(AComponent, CurName, NewName);
    }

    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
    {
        TComponentHelper.ValidateContainer(this, AComponent);
    }

    void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
    {
        this.ValidateContainer(AComponent);
    }

    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
    {
        TComponentHelper.ValidateInsert(this, AComponent);
    }

    void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
    {
        this.ValidateInsert(AComponent);
    }

    protected internal virtual void WriteState(TWriter Writer)
    {
        TComponentHelper.WriteState(this, Writer);
    }

    void Borland.Vcl.__n540d45434920155a96117943.WriteState(TWriter Writer)
    {
        this.WriteState(Writer);
    }

    /// <summary>
    /// Neither DestroyComponents nor Destroying touches Counter; only Dispose lowers it.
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
    /// Returns the helper's result directly; this class adds no action handling of its own.
    /// </summary>
    public virtual bool ExecuteAction(TBasicAction Action)
    {
        return TComponentHelper.ExecuteAction(this, Action);
    }

    /// <summary>
    /// The lookup is done by TComponentHelper.FindComponent on this component's owned components;
    /// the name is passed as given.
    /// </summary>
    public System.ComponentModel.Component FindComponent([In] string AName)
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

    /// <summary>
    /// The enumerator comes from TComponentHelper, so iterating this component walks whatever that
    /// helper tracks as its children.
    /// </summary>
    public TComponentEnumerator GetEnumerator()
    {
        return TComponentHelper.GetEnumerator(this);
    }

    public virtual System.ComponentModel.Component GetParentComponent()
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

    public virtual bool UpdateAction(TBasicAction Action)
    {
        return TComponentHelper.UpdateAction(this, Action);
    }

    public bool IsImplementorOf([In] [Borland.Delphi.IInterface()] object I)
    {
        return TComponentHelper.IsImplementorOf(this, I);
    }

    public bool ReferenceInterface([In] [Borland.Delphi.IInterface()] object I, TOperation Operation)
    {
        return TComponentHelper.ReferenceInterface(this, I, Operation);
    }

    /// <summary>
    /// Static, so it works on any component passed in, not only this one.
    /// </summary>
    public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
    {
        TComponentHelper.ChangeComponentName(Instance, NewName);
    }

    public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
    {
        TComponentHelper.SetComponentParent(Instance, Parent);
    }

    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
        TPersistentHelper.AssignTo(this, Dest);
    }

    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
    {
        this.AssignTo(Dest);
    }

    /// <summary>
    /// Copying is delegated to TPersistentHelper.Assign; no field of this class is copied here.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source)
    {
        TPersistentHelper.Assign(this, Source);
    }

    public virtual IDesignerNotify GetRootDesigner()
    {
        return TPersistentHelper.GetRootDesigner(this);
    }

    /// <summary>
    /// Goes through TObjectHelper.Free rather than calling Dispose directly; Counter changes only
    /// inside Dispose.
    /// </summary>
    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These class-level queries take the metaclass object as Self instead of an instance, and hand
    /// it to TObjectHelper unchanged.
    /// </summary>
    [Borland.Delphi.TMethod(4)]
    public static string ClassName(MetaTContentManagerComponent Self)
    {
        return TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethod(4)]
    public static bool ClassNameIs(MetaTContentManagerComponent Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethod(4)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTContentManagerComponent Self)
    {
        return TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethod(4)]
    public static System.Type ClassInfo(MetaTContentManagerComponent Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethod(4)]
    public static bool InheritsFrom(MetaTContentManagerComponent Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethod(4)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTContentManagerComponent Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethod(4)]
    public static string MethodName(MetaTContentManagerComponent Self, System.Reflection.MemberInfo ACode)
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
    /// Describes TContentManagerComponent for code holding a class reference. Objects built through
    /// it pass through the same one-instance check in the constructor.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaTContentManagerComponent : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTContentManagerComponent()
        {
            // Records which type this metaclass stands for.
            FInstanceTypeHandle = typeof(TContentManagerComponent).TypeHandle;
        }

        /// <summary>
        /// Builds a new component with the given owner; it throws like a direct construction if one
        /// instance is already live.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
        {
            return new TContentManagerComponent(AOwner);
        }

        protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
        {
            TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
        }
        
        /// <summary>
        /// Creating Instance and then forcing TContentManagerComponent's class constructor ensures
        /// both exist before the metaclass is first used.
        /// </summary>
        static MetaTContentManagerComponent()
        {
            Instance = new MetaTContentManagerComponent();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TContentManagerComponent).TypeHandle);
        }

        private static readonly MetaTContentManagerComponent Instance;
    }

    /// <summary>
    /// Forces the class constructor of
    /// ContentManagerComponentUnit.Units.ContentManagerComponentUnit, so that unit's static setup
    /// has run before any member of this class is used.
    /// </summary>
    static TContentManagerComponent()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ContentManagerComponentUnit.Units.ContentManagerComponentUnit).TypeHandle);
    }
}

}
