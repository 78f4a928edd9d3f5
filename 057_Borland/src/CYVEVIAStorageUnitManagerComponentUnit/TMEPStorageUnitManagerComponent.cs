/*
 * Ties a component to the shared storage-unit manager singleton: it registers itself with the
 * singleton on construction and unregisters on disposal. It tracks one current storage unit by id,
 * with -1 meaning none, and creates, finds and deletes units through the singleton. A
 * model-manager initialisation request runs the single assigned handler first, then every
 * registered initializator in the order it was added. A linked file storage options component,
 * watched through free notifications, is copied into a unit's file storage options by
 * InitStorageUnit. Most other members forward standard component, persistence and class-reference
 * calls to helper classes.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using DataModelTypes;
using FileStorageOptionsComponentUnit;
using TalnoVan;
using PelviZo;
using TComponent = System.ComponentModel.Component;
using TPersistent = System.MarshalByRefObject;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;
using IVclComponent = Borland.Vcl.__n540d45434920155a96117943;
using IVclPersistent = Borland.Vcl.__n55dcf512b8b3d981086a5e3e;

namespace CYVEVIAStorageUnitManagerComponentUnit
{
    [TUnitName("CYVEVIAStorageUnitManagerComponentUnit")]
    public partial class TMEPStorageUnitManagerComponent : TComponent, IMEPModelManagerInitializator, IStorageUnitInitializator, IDisposable, IVclComponent, IVclPersistent
    {
        /// <summary>
        /// FInitializators holds the registered initializators without duplicates;
        /// FCurrentStorageUnitId is -1 while no unit is current; FFileStorageOptions is only
        /// changed through SetFileStorageOptions so its free notification stays in step; Disposed_
        /// lets Dispose run its body once.
        /// </summary>
        internal TInterfaceList FInitializators; internal int FCurrentStorageUnitId; internal TFileStorageOptionsComponent FFileStorageOptions; internal TInitModelManager FOnInitModelManager; private bool Disposed_;
        /// <summary>
        /// Runs the OnInitModelManager handler, if one is set, before any registered initializator,
        /// so the handler's effects on Settings are in place when the list is walked.
        /// </summary>
        internal void InitModelManager(object Settings)
        {
            if (FOnInitModelManager != null)
            {
                FOnInitModelManager(Settings);
            }
            // The loop walks indexes from 0 to count - 1 in registration order; with 3 entries x
            // starts at 2, becomes 3, and calls are made for i = 0, 1, 2, while an empty list
            // gives x = -1 and makes no call.
            int @as = 0;
            int x = FInitializators.GetCount() - 1;
            int i = @as;
            if (x >= i)
            {
                x = x + 1;
                do
                {
                    ((IMEPModelManagerInitializator)FInitializators.Get(i)).InitModelManager(Settings);
                    i = i + 1;
                } while (i != x);
            }
        }

        /// <summary>
        /// Explicit interface members forward to the virtual methods so a subclass override also
        /// takes effect when the component is called through the interface.
        /// </summary>
        void IMEPModelManagerInitializator.InitModelManager(object Settings)
        {
            this.InitModelManager(Settings);
        }

        /// <summary>
        /// Drops the free notification on the old options component before linking the new one, so
        /// only the current one reports its removal back through Notification.
        /// </summary>
        internal void SetFileStorageOptions([In()] TFileStorageOptionsComponent Value)
        {
            if (FFileStorageOptions != null)
            {
                FFileStorageOptions.RemoveFreeNotification(this);
            }
            FFileStorageOptions = Value;
            if (FFileStorageOptions != null)
            {
                FFileStorageOptions.FreeNotification(this);
            }
        }

        /// <summary>
        /// Lets the helper do the standard handling first, then clears the link when the options
        /// component it points to is being removed, so no reference to a freed component is kept.
        /// </summary>
        protected internal virtual void Notification(TComponent AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
            if (Operation == TOperation.opRemove && Object.Equals(AComponent, FFileStorageOptions))
            {
                // Going through the property setter means SetFileStorageOptions still sees the old
                // component and removes its free notification before the field becomes null.
                FileStorageOptions = null;
            }
        }

        void IVclComponent.Notification(TComponent AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        /// <summary>
        /// The helper sets up ownership before any other step; the component then registers with
        /// the singleton, so it is known there for as long as it lives.
        /// </summary>
        public TMEPStorageUnitManagerComponent(TComponent AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            FInitializators = new TInterfaceList();
            // -1 marks that no storage unit is current yet; GetCurrentStorageUnit creates one on
            // first request when asked to.
            FCurrentStorageUnitId = -1;
            TMEPStorageUnitManager.GetInstance().RegisterStorageUnitInitializator(this);
        }

        /// <summary>
        /// Runs its body only on the first call; the list is dropped and the singleton registration
        /// removed before base disposal.
        /// </summary>
        public new virtual void Dispose()
        {
            if (!Disposed_)
            {
                FInitializators = null;
                TMEPStorageUnitManager.GetInstance().UnRegisterStorageUnitInitializator(this);
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Adds the initializator only if it is not already in the list, so registering twice still
        /// gives one call per InitModelManager.
        /// </summary>
        public void RegisterInitializator(IMEPModelManagerInitializator aInitializator)
        {
            if (FInitializators.IndexOf(aInitializator) == -1)
            {
                FInitializators.Add(aInitializator);
            }
        }

        public void UnregisterInitializator(IMEPModelManagerInitializator aInitializator)
        {
            FInitializators.Remove(aInitializator);
        }

        /// <summary>
        /// Inserts a new unit through the singleton, passing this component, but leaves the current
        /// unit id unchanged.
        /// </summary>
        public TMEPStorageUnit NewStorageUnit()
        {
            return TMEPStorageUnitManager.GetInstance().InsertStorageUnit(this);
        }

        /// <summary>
        /// After the singleton deletes the unit, the current id is reset to -1 when it named the
        /// deleted unit, so the component does not point at a removed id.
        /// </summary>
        public void DeleteStorageUnit([TStorageUnitId()] int aStorageUnitId)
        {
            TMEPStorageUnitManager.GetInstance().DeleteStorageUnit(aStorageUnitId);
            if (aStorageUnitId == FCurrentStorageUnitId)
            {
                FCurrentStorageUnitId = -1;
            }
        }

        /// <summary>
        /// Deletes every unit held by the singleton; FCurrentStorageUnitId is left as it is.
        /// </summary>
        public void DeleteAll()
        {
            TMEPStorageUnitManager.GetInstance().DeleteAll();
        }

        /// <summary>
        /// Looks up the unit with the remembered id; when the lookup returns null and
        /// CreateIfNotExists is true, the default, a new unit is inserted and its Id becomes the
        /// current id, otherwise null is returned.
        /// </summary>
        public TMEPStorageUnit GetCurrentStorageUnit([DefaultParameterValue(true)]bool CreateIfNotExists)
        {
            TMEPStorageUnit x = TMEPStorageUnitManager.GetInstance().FindStorageUnit(FCurrentStorageUnitId);
            if (x == null && CreateIfNotExists)
            {
                x = TMEPStorageUnitManager.GetInstance().InsertStorageUnit(this);
                FCurrentStorageUnitId = x.Id;
            }
            return x;
        }

        /// <summary>
        /// Stores only the unit's Id, not the unit itself; passing null sets the id to -1, meaning
        /// no current unit.
        /// </summary>
        public void SetCurrentStorageUnit(TMEPStorageUnit aStorageUnit)
        {
            if (aStorageUnit != null)
            {
                FCurrentStorageUnitId = aStorageUnit.Id;
            }
            else
            {
                FCurrentStorageUnitId = -1;
            }
        }

        /// <summary>
        /// Does nothing when no options component is linked; otherwise StorageUnit must not be
        /// null, since its FileStorage options are read and handed to UpdateOptions.
        /// </summary>
        public void InitStorageUnit(TMEPStorageUnit StorageUnit)
        {
            if (FileStorageOptions != null)
            {
                FileStorageOptions.UpdateOptions(StorageUnit.FileStorage.Options);
            }
        }

        [Browsable(true)]
        public TFileStorageOptionsComponent FileStorageOptions
        {
            get
            {
                return FFileStorageOptions;
            }
            [param: In()]
            set
            {
                SetFileStorageOptions(value);
            }
        }

        /// <summary>
        /// Holds at most one handler: adding replaces any handler already set, and removing clears
        /// it only when the given delegate equals the stored one.
        /// </summary>
        public event TInitModelManager OnInitModelManager
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnInitModelManager(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnInitModelManager == value)
                {
                    set_OnInitModelManager(null);
                }
            }
        }

        /// <summary>
        /// Synchronized locks on this instance, so the getter and setter do not interleave with
        /// each other or with the event accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TInitModelManager get_OnInitModelManager()
        {
            return FOnInitModelManager;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnInitModelManager(TInitModelManager Value)
        {
            FOnInitModelManager = Value;
        }

        /// <summary>
        /// Name handling is passed to the shared helper so the standard component rules for names
        /// apply.
        /// </summary>
        [return: TComponentName()]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [return: TComponentName()]
        public string get_Name()
        {
            return GetName();
        }

        protected internal virtual void SetName([In()] [TComponentName()] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        public void set_Name([In()] [TComponentName()] string NewName)
        {
            SetName(NewName);
        }

        /// <summary>
        /// Reports whether Name should be written when the component is streamed, as decided by the
        /// helper.
        /// </summary>
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant()]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Tag is stored and read through the helper rather than in a field of this class.
        /// </summary>
        [Variant()]
        [Browsable(true)]
        public object Tag
        {
            [return: Variant()]
            get
            {
                return GetTag();
            }
            [param: Variant()]
            set
            {
                SetTag(value);
            }
        }

        protected internal void SetTag([Variant()] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In()] [TComponentName()] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// Streaming, child and lifecycle hooks below are virtual and forward to the helper, each
        /// with an explicit interface member so overrides are reached through the interface.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void IVclPersistent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, TComponent Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void IVclComponent.GetChildren(TGetChildProc Proc, TComponent Root)
        {
            this.GetChildren(Proc, Root);
        }

        protected internal virtual TComponent GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        TComponent IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual TComponent GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        TComponent IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }

        protected internal virtual TPersistent GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        TPersistent IVclPersistent.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        /// <summary>
        /// Forwards the disposal event of another object to the helper together with this
        /// component.
        /// </summary>
        protected internal void HandleDisposed(object Sender, global::System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void IVclComponent.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void IVclComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void IVclComponent.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]bool SetChildren)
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

        protected internal virtual void SetChildOrder(TComponent Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void IVclComponent.SetChildOrder(TComponent Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void IVclComponent.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void IVclComponent.Updated()
        {
            this.Updated();
        }

        protected internal virtual void ValidateRename(TComponent AComponent, [In()] string CurName, [In()] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void IVclComponent.ValidateRename(TComponent AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(TComponent AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IVclComponent.ValidateContainer(TComponent AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(TComponent AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void IVclComponent.ValidateInsert(TComponent AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void IVclComponent.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        /// <summary>
        /// Frees the components this one owns, through the helper.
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

        public TComponent FindComponent([In()] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        /// <summary>
        /// Asks to be told when AComponent is freed; SetFileStorageOptions calls the same method on
        /// the options component to be told of its removal.
        /// </summary>
        public void FreeNotification(TComponent AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(TComponent AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        public virtual TComponent GetParentComponent()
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

        public void InsertComponent(TComponent AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(TComponent AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(TComponent Value)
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

        public bool IsImplementorOf([In()] [IInterface()] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([In()] [IInterface()] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        public static void ChangeComponentName(TComponent Instance, [In()] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(TComponent Instance, TComponent Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        protected internal virtual void AssignTo(TPersistent Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IVclPersistent.AssignTo(TPersistent Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual void Assign(TPersistent Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Frees the object through the object helper rather than through Dispose directly.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level methods take a Metaclass as Self in place of an instance and forward to the
        /// object helper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(Metaclass Self)
        {
            return TObjectHelper.ClassName((Self));
        }

        [TMethod(4u)]
        public static bool ClassNameIs(Metaclass Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(Metaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static global::System.Type ClassInfo(Metaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(Metaclass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(Metaclass Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(Metaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Class reference for this component type: it records the instance type handle and creates
        /// instances with an owner.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class Metaclass : TClass
        {
            /// <summary>
            /// Holds the Metaclass instance built in the static constructor.
            /// </summary>
            internal static Metaclass av;
            public Metaclass()
            {
                FInstanceTypeHandle = typeof(TMEPStorageUnitManagerComponent).TypeHandle;
            }

            /// <summary>
            /// Creates a component with the given owner, so the new instance registers with the
            /// singleton as any directly constructed one does.
            /// </summary>
            public virtual object Create(TComponent AOwner_)
            {
                return new TMEPStorageUnitManagerComponent(AOwner_);
            }

            protected internal virtual void UpdateRegistry(bool Register, [In()] string ClassID, [In()] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }

            /// <summary>
            /// Builds the shared instance, then forces the component's static constructor to run so
            /// its unit is initialised before the class reference is used.
            /// </summary>
            static Metaclass()
            {
                av = new Metaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TMEPStorageUnitManagerComponent).TypeHandle);
            }
        }

        /// <summary>
        /// Handler signature for OnInitModelManager; it receives the same Settings object that is
        /// passed on to each registered initializator.
        /// </summary>
        public delegate void TInitModelManager(object Settings);

        /// <summary>
        /// Forces the static constructor of the unit class to run before this type is used.
        /// </summary>
        static TMEPStorageUnitManagerComponent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAStorageUnitManagerComponentUnit.Units.CYVEVIAStorageUnitManagerComponentUnit).TypeHandle);
        }
    }
}
