/*
 * Wraps a TDocumentGeneratorViewOptions object in a VCL-style component, so view options can be
 * set as component properties and later copied onto another options object. The constructor
 * registers the component with its owner through TComponentHelper and creates the private
 * FOptions, which Dispose frees once. ShowAddFieldButton and the save-template handler are read
 * and written straight through to FOptions, while ShowNoPageBreak lives in a field of its own, and
 * UpdateOptions gathers all three into a destination. The remaining members forward component,
 * persistence and object operations to TComponentHelper, TPersistentHelper and TObjectHelper, with
 * explicit interface members routed through the virtual methods.
 */
namespace DocumentGeneratorViewOptionsComponentUnit
{
    using System;
    using System.ComponentModel;
    using DocumentGeneratorViewOptionsUnit;
    using global::Borland.Delphi;
    using global::Borland.Delphi.Units;
    using global::Borland.Vcl;
    using DocumentGeneratorTypes;

    [global::Borland.Delphi.TUnitNameAttribute("DocumentGeneratorViewOptionsComponentUnit")]
    public partial class TDocumentGeneratorViewOptionsComponent : Component, global::System.IDisposable, global::Borland.Vcl.__n540d45434920155a96117943, global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// This value is kept on the component, not in FOptions. Setting it leaves FOptions
        /// unchanged, and in this code it reaches an options object only through UpdateOptions.
        /// </summary>
        private TShowNoPageBreak FShowNoPageBreak;

        // TDocumentGeneratorViewOptionsComponent
        internal TSaveTemplateEvent GetOnSaveTemplateEvent()
        {
            return FOptions.OnSaveTemplateEvent;
        }

        /// <summary>
        /// Writes straight into FOptions, replacing any handler already stored there.
        /// </summary>
        internal void SetOnSaveTemplateEvent(TSaveTemplateEvent Value)
        {
            FOptions.OnSaveTemplateEvent = Value;
        }

        /// <summary>
        /// ShowAddFieldButton has no backing field in this class, so FOptions is its only store.
        /// </summary>
        internal bool GetShowAddFieldButton()
        {
            return FOptions.ShowAddFieldButton;
        }

        internal void SetShowAddFieldButton(bool Value)
        {
            FOptions.ShowAddFieldButton = Value;
        }

        /// <summary>
        /// TComponentHelper.Create runs first with the owner, and then the options object is made.
        /// Nothing in this code replaces FOptions afterwards, so every getter and setter below
        /// works on this one object.
        /// </summary>
        public TDocumentGeneratorViewOptionsComponent(Component AOwner)
            : base()
        {
            TComponentHelper.Create(this, AOwner);
            FOptions = new TDocumentGeneratorViewOptions();
        }

        /// <summary>
        /// The Disposed_ check makes a second call do nothing, so FOptions is freed at most once.
        /// FOptions is freed before base.Dispose runs, and the flag is set only after both steps.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FOptions.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// This is a plain field-backed property shown in the designer. Setting it has no other
        /// effect until UpdateOptions copies it.
        /// </summary>
        [BrowsableAttribute(true)]
        public TShowNoPageBreak ShowNoPageBreak
        {
            get
            {
                return FShowNoPageBreak;
            }
            set
            {
                FShowNoPageBreak = value;
            }
        }

        /// <summary>
        /// Copies the three settings into Destination: ShowNoPageBreak from the component's own
        /// field, and the other two from FOptions through their accessors. A null Destination
        /// throws on the first assignment. For example, if ShowAddFieldButton is true here,
        /// Destination.ShowAddFieldButton becomes true whatever it was before.
        /// </summary>
        public void UpdateOptions(TDocumentGeneratorViewOptions Destination)
        {
            Destination.ShowNoPageBreak = this.ShowNoPageBreak;
            // The handler is read through the synchronized accessor, so this read waits for a set
            // that is running on the same instance.
            Destination.OnSaveTemplateEvent = this.get_OnSaveTemplateEvent();
            Destination.ShowAddFieldButton = this.ShowAddFieldButton;
        }

        /// <summary>
        /// Synchronized locks on this instance. This getter, set_OnSaveTemplateEvent and the
        /// event's add accessor therefore never run at the same time on one component.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TSaveTemplateEvent get_OnSaveTemplateEvent()
        {
            return this.GetOnSaveTemplateEvent();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnSaveTemplateEvent(TSaveTemplateEvent Value)
        {
            this.SetOnSaveTemplateEvent(Value);
        }

        /// <summary>
        /// Adding a handler calls set_OnSaveTemplateEvent, which assigns the handler rather than
        /// combining it. After two adds, only the second handler is held in FOptions.
        /// </summary>
        public event TSaveTemplateEvent OnSaveTemplateEvent
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
            {
                set_OnSaveTemplateEvent(value);
            }
            remove
            {
            }
        }

        /// <summary>
        /// Both accessors go through the internal methods to FOptions, so reading this property
        /// always reflects the current options object.
        /// </summary>
        [BrowsableAttribute(true)]
        public bool ShowAddFieldButton
        {
            get
            {
                return this.GetShowAddFieldButton();
            }
            set
            {
                this.SetShowAddFieldButton(value);
            }
        }

        /// <summary>
        /// Name and the members that follow, down to ClassType, pass this to TComponentHelper,
        /// TPersistentHelper or TObjectHelper. The actual behaviour lives in those helpers, not in
        /// this class.
        /// </summary>
        [return: global::Borland.Vcl.TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::Borland.Vcl.TComponentName]
        public string get_Name()
        {
            return this.GetName();
        }

        protected internal virtual void SetName([global::System.Runtime.InteropServices.In][global::Borland.Vcl.TComponentName]string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// This explicit interface member calls the protected virtual SetName. An override in a
        /// derived class therefore also takes effect when the name is set through the interface.
        /// </summary>
        void global::Borland.Vcl.__n540d45434920155a96117943.SetName([global::System.Runtime.InteropServices.In][global::Borland.Vcl.TComponentName]string NewName)
        {
            this.SetName(NewName);
            return;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void set_Name([global::System.Runtime.InteropServices.In][global::Borland.Vcl.TComponentName]string NewName)
        {
            this.SetName(NewName);
        }

        /// <summary>
        /// Whether Name is stored is decided entirely by TComponentHelper.stored_Name for this
        /// instance.
        /// </summary>
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: global::Borland.Vcl.Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Tag has no field here, because both accessors go through GetTag and SetTag to
        /// TComponentHelper.
        /// </summary>
        [global::Borland.Vcl.Variant]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public object Tag
        {
            [return: global::Borland.Vcl.Variant]
            get
            {
                return this.GetTag();
            }
            [param: global::Borland.Vcl.Variant]
            set
            {
                this.SetTag(value);
            }
        }

        protected internal void SetTag([global::Borland.Vcl.Variant]object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        /// <summary>
        /// Unlike SetName, ChangeName is not virtual and has no interface counterpart, so it goes
        /// straight to the helper.
        /// </summary>
        protected internal void ChangeName([global::System.Runtime.InteropServices.In][global::Borland.Vcl.TComponentName]string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        /// <summary>
        /// This explicit member, like the others below it, routes through the virtual method, so
        /// subclass overrides are honoured when the call arrives through the interface.
        /// </summary>
        void global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
            return;
        }

        /// <summary>
        /// Proc and Root are passed on unchanged, so the helper decides which children are reported
        /// to Proc.
        /// </summary>
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc, Root);
            return;
        }

        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        Component global::Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        Component global::Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
        {
            return this.GetChildParent();
        }

        /// <summary>
        /// The owner comes back typed as MarshalByRefObject, as the second interface expects, not
        /// as Component.
        /// </summary>
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        MarshalByRefObject global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        /// <summary>
        /// The method has the (object, EventArgs) shape of an event handler, and it hands both
        /// arguments plus this to the helper.
        /// </summary>
        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.Loaded()
        {
            this.Loaded();
            return;
        }

        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
            return;
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
        {
            this.PaletteCreated();
            return;
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
            return;
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// SetChildren is marked with a default of true through DefaultParameterValue.
        /// </summary>
        protected internal void SetDesigning(bool Value, [global::System.Runtime.InteropServices.DefaultParameterValue(true)]bool SetChildren)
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

        void global::Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
            return;
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.Updating()
        {
            this.Updating();
            return;
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.Updated()
        {
            this.Updated();
            return;
        }

        protected internal virtual void ValidateRename(Component AComponent, [global::System.Runtime.InteropServices.In]string CurName, [global::System.Runtime.InteropServices.In]string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
            return;
        }

        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
            return;
        }

        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(Component AComponent)
        {
            this.ValidateInsert(AComponent);
            return;
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void global::Borland.Vcl.__n540d45434920155a96117943.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
            return;
        }

        /// <summary>
        /// Public operations from here on forward to TComponentHelper with this as the first
        /// argument and add no logic of their own.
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

        /// <summary>
        /// The name lookup is done by TComponentHelper among the components this instance holds.
        /// </summary>
        public Component FindComponent([global::System.Runtime.InteropServices.In]string AName)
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

        public bool IsImplementorOf([global::System.Runtime.InteropServices.In][global::Borland.Delphi.IInterface]object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([global::System.Runtime.InteropServices.In][global::Borland.Delphi.IInterface]object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <summary>
        /// These two static members act on Instance, which need not be this component.
        /// </summary>
        public static void ChangeComponentName(Component Instance, [global::System.Runtime.InteropServices.In]string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// Assignment goes through TPersistentHelper rather than TComponentHelper.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
            return;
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
        /// Freeing goes through TObjectHelper with this instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// The class reference is returned typed as the common base class-reference type.
        /// </summary>
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// This is the class-reference object for this component. Like the others, it records the
        /// type handle, stores one instance from its static constructor, and runs the component's
        /// class constructor.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class dl : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public dl()
                : base()
            {
                FInstanceTypeHandle = typeof(TDocumentGeneratorViewOptionsComponent).TypeHandle;
            }

            static dl()
            {
                lr = new global::DocumentGeneratorViewOptionsComponentUnit.TDocumentGeneratorViewOptionsComponent.dl();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorViewOptionsComponentUnit.TDocumentGeneratorViewOptionsComponent).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(Component AOwner)
            {
                // The factory needs an owner, because the only constructor shown takes one.
                return new TDocumentGeneratorViewOptionsComponent(AOwner);
            }

            protected internal virtual void UpdateRegistry(bool Register, [global::System.Runtime.InteropServices.In]string ClassID, [global::System.Runtime.InteropServices.In]string ProgID)
            {
                // Passes this class-reference object, not a component instance, to
                // TComponentHelper.UpdateRegistry.
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }

        /// <summary>
        /// These static members take a dl as Self and ask TObjectHelper about the class it
        /// describes, so no component instance is needed.
        /// </summary>
        public static string ClassName(dl Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(dl Self, [global::System.Runtime.InteropServices.In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(dl Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static global::System.Type ClassInfo(dl Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(dl Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static global::System.Reflection.MemberInfo MethodAddress(dl Self, [global::System.Runtime.InteropServices.In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(dl Self, global::System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// FieldAddress and Dispatch work on this instance rather than on a dl.
        /// </summary>
        public object FieldAddress([global::System.Runtime.InteropServices.In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            // Message is passed by ref, so the helper can replace the caller's object.
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TDocumentGeneratorViewOptionsComponent()
        {
            // Runs the class constructor of the unit type
            // DocumentGeneratorViewOptionsComponentUnit, so unit-level initialisation happens
            // before this component type is first used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorViewOptionsComponentUnit.Units.DocumentGeneratorViewOptionsComponentUnit).TypeHandle);
        }
    }
}
