/*
 * Wraps a TWordProcessorViewOptions object in a component that can be placed and streamed like any
 * other, and publishes its cursor-position callback, ShowDGD, ShowDoNotCompileOption and
 * HideBookmarkActions settings as properties. Every option getter and setter reads or writes the
 * inner object directly, so the component keeps no copy of those values. UpdateOptions pushes all
 * four values into another options object. The constructor builds the inner object after owner
 * registration, and Dispose frees it at most once. Nearly all other members hand the call to
 * TComponentHelper, TPersistentHelper or TObjectHelper, and MetaClass is the class reference that
 * creates new instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;
using IVclComponent = Borland.Vcl.__n540d45434920155a96117943;
using IVclPersistent = Borland.Vcl.__n55dcf512b8b3d981086a5e3e;

namespace WordProcessorViewOptionsComponentUnit
{
    [TUnitName("WordProcessorViewOptionsComponentUnit")]
    public partial class TWordProcessorViewOptionsComponent : Component, IDisposable, IVclComponent, IVclPersistent
    {
        /// <summary>
        /// Inner options object, assigned in the constructor and released by Dispose; it is the
        /// only place the four option values live.
        /// </summary>
        private WordProcessorViewOptionsUnit.TWordProcessorViewOptions FOptions;
        /// <summary>
        /// Set only after disposal completes, so a repeated Dispose call does nothing.
        /// </summary>
        internal bool Disposed_;

        /// <summary>
        /// The Get/Set pairs below hand the value straight to FOptions with no caching or
        /// validation, so component and inner object can never disagree.
        /// </summary>
        internal WordProcessorViewOptionsUnit.TCursorPosUpdated GetOnCursorPosUpdated()
        {
            return FOptions.get_OnCursorPosUpdated();
        }
        internal void SetOnCursorPosUpdated([In] WordProcessorViewOptionsUnit.TCursorPosUpdated Value)
        {
            FOptions.set_OnCursorPosUpdated(Value);
        }
        internal bool GetShowDGD()
        {
            return FOptions.ShowDGD;
        }
        internal void SetShowDGD([In] bool Value)
        {
            FOptions.ShowDGD = Value;
        }
        internal void SetShowDoNotCompileOption([In] bool Value)
        {
            FOptions.ShowDoNotCompileOption = Value;
        }
        internal bool GetShowDoNotCompileOption()
        {
            return FOptions.ShowDoNotCompileOption;
        }
        internal WordProcessorViewOptionsUnit.THideBookmarkActions GetHideBookmarkActions()
        {
            return FOptions.HideBookmarkActions;
        }
        internal void SetHideBookmarkActions([In] WordProcessorViewOptionsUnit.THideBookmarkActions Value)
        {
            FOptions.HideBookmarkActions = Value;
        }
        /// <summary>
        /// Virtual so a subclass can react to components being inserted or removed, with the
        /// default handling left to the helper.
        /// </summary>
        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        /// <summary>
        /// The interface call is routed through the virtual method, so overrides also take effect
        /// when the framework calls through IVclComponent.
        /// </summary>
        void IVclComponent.Notification(Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }
        /// <summary>
        /// Owner registration runs first and FOptions is assigned only after it returns, so the
        /// option properties cannot be used until construction has finished.
        /// </summary>
        public TWordProcessorViewOptionsComponent(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            FOptions = new WordProcessorViewOptionsUnit.TWordProcessorViewOptions();
        }
        /// <summary>
        /// Because the class lists IDisposable again, calls through IDisposable reach this method,
        /// while a call through a plain Component reference binds to the base Dispose, since this
        /// one only hides it.
        /// </summary>
        public new virtual void Dispose()
        {
            if (!Disposed_)
            {
                // The inner options go first, then base disposal. The flag is set last, so if
                // either step throws, Disposed_ stays false and a later call runs the whole
                // sequence again.
                FOptions.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Copies the four settings into Destination and overwrites whatever callback it held. For
        /// example, with ShowDGD true here and false in Destination, Destination.ShowDGD is true
        /// afterwards. A null Destination throws NullReferenceException on the first call, before
        /// any value is copied.
        /// </summary>
        public void UpdateOptions(WordProcessorViewOptionsUnit.TWordProcessorViewOptions Destination)
        {
            // The callback is read through the synchronized accessor. The three flags are read
            // without a lock.
            Destination.set_OnCursorPosUpdated(get_OnCursorPosUpdated());
            Destination.ShowDGD = ShowDGD;
            Destination.ShowDoNotCompileOption = ShowDoNotCompileOption;
            Destination.HideBookmarkActions = HideBookmarkActions;
        }
        /// <summary>
        /// Synchronized on an instance method locks this object for the call. Only the callback
        /// accessors and the event add/remove are synchronized here.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public WordProcessorViewOptionsUnit.TCursorPosUpdated get_OnCursorPosUpdated()
        {
            return GetOnCursorPosUpdated();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCursorPosUpdated([In] WordProcessorViewOptionsUnit.TCursorPosUpdated Value)
        {
            SetOnCursorPosUpdated(Value);
        }
        /// <summary>
        /// The event holds one handler, not a chain: add replaces the stored delegate. Adding A and
        /// then B leaves only B. Removing A then changes nothing, because the current handler is B,
        /// and removing B sets it to null.
        /// </summary>
        public event WordProcessorViewOptionsUnit.TCursorPosUpdated OnCursorPosUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnCursorPosUpdated(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate equality compares target and method, so only the handler currently
                // stored can clear the slot.
                if (get_OnCursorPosUpdated() == value)
                    set_OnCursorPosUpdated(null);
            }
        }
        /// <summary>
        /// Browsable makes the option visible in designer property lists; the value itself lives in
        /// FOptions.
        /// </summary>
        [Browsable(true)]
        public bool ShowDGD
        {
            get
            {
                return GetShowDGD();
            }
            [param: In]
            set
            {
                SetShowDGD(value);
            }
        }
        /// <summary>
        /// Same pattern as ShowDGD: the get and set accessors call the Get/Set pair, which forwards
        /// to FOptions.
        /// </summary>
        [Browsable(true)]
        public bool ShowDoNotCompileOption
        {
            get
            {
                return GetShowDoNotCompileOption();
            }
            [param: In]
            set
            {
                SetShowDoNotCompileOption(value);
            }
        }
        /// <summary>
        /// Uses the enum type declared with the options object, so values pass through without
        /// conversion.
        /// </summary>
        [Browsable(true)]
        public WordProcessorViewOptionsUnit.THideBookmarkActions HideBookmarkActions
        {
            get
            {
                return GetHideBookmarkActions();
            }
            [param: In]
            set
            {
                SetHideBookmarkActions(value);
            }
        }
        /// <summary>
        /// Name handling, reading, writing, renaming and whether the name is stored all go to
        /// TComponentHelper, which holds the component's name state.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }
        public string Name
        {
            [return: TComponentName]
            get
            {
                return GetName();
            }
            [param: In]
            [param: TComponentName]
            set
            {
                SetName(value);
            }
        }
        protected internal virtual void SetName([In] [TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }
        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }
        /// <summary>
        /// The result comes from the helper and decides whether Name is written when the component
        /// is streamed.
        /// </summary>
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
        /// Tag holds an arbitrary object marked as a variant and is stored by the helper, not by
        /// this class.
        /// </summary>
        [Borland.Vcl.Variant]
        [Browsable(true)]
        public object Tag
        {
            [return: Borland.Vcl.Variant]
            get
            {
                return GetTag();
            }
            [param: Borland.Vcl.Variant]
            set
            {
                SetTag(value);
            }
        }
        protected internal void SetTag([Borland.Vcl.Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }
        /// <summary>
        /// Unlike SetName, ChangeName is not virtual and has no interface counterpart.
        /// </summary>
        protected internal void ChangeName([In] [TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }
        /// <summary>
        /// Streaming hooks: DefineProperties, ReadState and WriteState are virtual with interface
        /// forwarders, so a subclass can add to what gets stored.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }
        void IVclPersistent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        /// <summary>
        /// Child enumeration and ownership queries all go to the helper; this class holds no child
        /// list of its own.
        /// </summary>
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc, Root);
        }
        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }
        Component IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }
        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }
        Component IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        System.MarshalByRefObject IVclPersistent.GetOwner()
        {
            return this.GetOwner();
        }
        /// <summary>
        /// The site object and the disposal handler are non-virtual helpers used by the component
        /// machinery.
        /// </summary>
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }
        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        /// <summary>
        /// Loaded runs after reading from a stream. It is virtual so a subclass can finish setup
        /// once all properties are in place.
        /// </summary>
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
        /// <summary>
        /// The attribute records true as the default for SetChildren, so the design state can be
        /// applied to children as well as to this component.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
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
        void IVclComponent.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }
        /// <summary>
        /// Updating and Updated bracket a batch of changes, and both are forwarded through
        /// overridable methods.
        /// </summary>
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
        /// <summary>
        /// Validation hooks for rename, container and insert. Each delegates to the helper, which
        /// decides whether the operation is allowed.
        /// </summary>
        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }
        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        void IVclComponent.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }
        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        void IVclComponent.ValidateInsert(Component AComponent)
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
        /// Public operations from here on (tree management, free notifications, actions, interface
        /// references) are one-line forwards with no added behaviour.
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
        /// Static variants take the target component as a parameter instead of acting on this
        /// instance.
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
        /// Assign and AssignTo go entirely to TPersistentHelper. In this class, option values are
        /// moved between objects only by UpdateOptions.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IVclPersistent.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        /// <summary>
        /// Free goes to TObjectHelper and is separate from the Dispose override above.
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
        /// These class-level methods take a MetaClass as Self in place of an instance, so they can
        /// be called on a class reference.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        /// <summary>
        /// FieldAddress and Dispatch are instance-level lookups performed by TObjectHelper.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Forces the unit type's static constructor to run, so unit-level initialization happens
        /// before this type is first used.
        /// </summary>
        static TWordProcessorViewOptionsComponent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorViewOptionsComponentUnit.Units.WordProcessorViewOptionsComponentUnit).TypeHandle);
        }
        /// <summary>
        /// Class reference for this component, with one shared instance in ct. It can construct new
        /// components without a compile-time reference to the class.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass : TClass
        {
            public static readonly MetaClass ct;

            public MetaClass()
            {
                // The type handle is what the base class reference uses to identify the instance
                // type it describes.
                FInstanceTypeHandle = typeof(TWordProcessorViewOptionsComponent).TypeHandle;
            }
            static MetaClass()
            {
                // ct is created before the component's static constructor is forced. Touching the
                // metaclass first therefore also triggers the unit initialization chain.
                ct = new MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TWordProcessorViewOptionsComponent).TypeHandle);
            }
            /// <summary>
            /// Builds a new component with the given owner, so it takes the same path as the public
            /// constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TWordProcessorViewOptionsComponent(AOwner);
            }
            /// <summary>
            /// Registration updates are handed to TComponentHelper together with the class and
            /// program identifiers.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
