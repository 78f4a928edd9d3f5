/*
 * Wraps a single print-header callback in a component that can be owned and named, and copies that
 * callback into a TFieldNotesModelManagerSettings object on request. The handler lives in
 * FOnPrintFieldNoteHeader and is read and written under a lock on the component; the event's add
 * accessor replaces it, so only the last added handler is kept. Almost all other members forward
 * to TComponentHelper, TPersistentHelper or TObjectHelper, passing this component (or, for
 * class-level methods, its Meta) first, so component behaviour is decided by those helpers. Only
 * the constructor that takes an owner passes one to TComponentHelper.Create.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
namespace FieldNotesModelManagerSettingsComponentUnit
{
    using System.Runtime.CompilerServices;
    using FieldNotesModelManagerSettingsComponentUnit.Units;
    using FieldNotesModelManagerSettingsUnit;
    using FieldNotesTypes;
    
    
    [TUnitName("FieldNotesModelManagerSettingsComponentUnit")]
    public partial class TFieldNotesModelManagerSettingsComponent : System.ComponentModel.Component
    {
        
        /// <summary>
        /// Copies the current handler, which may be null, through the settings' setter; a null
        /// Settings throws NullReferenceException.
        /// </summary>
        public void UpdateSettings(TFieldNotesModelManagerSettings Settings)
        {
            Settings.set_OnPrintFieldNoteHeader(this.get_OnPrintFieldNoteHeader());
        }
        
        /// <summary>
        /// Synchronized locks on this component for the whole call, so a read never overlaps a
        /// write made through set_OnPrintFieldNoteHeader or the event's add accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPrintFieldNoteHeader get_OnPrintFieldNoteHeader()
        {
            return this.FOnPrintFieldNoteHeader;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrintFieldNoteHeader(TPrintFieldNoteHeader Value)
        {
            this.FOnPrintFieldNoteHeader = Value;
        }
        
        /// <summary>
        /// Adding a handler overwrites the stored one instead of combining delegates: after adding
        /// A and then B, only B is kept. Removing does nothing, so the last handler stays until
        /// another is added or set directly.
        /// </summary>
        public event TPrintFieldNoteHeader OnPrintFieldNoteHeader
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // The add accessor already holds the lock on this component; the nested set call
                // takes the same monitor again, which works because Monitor locks are re-entrant.
                this.set_OnPrintFieldNoteHeader(value);
            }
            remove
            {
            }
        }
        
        /// <summary>
        /// GetName and SetName carry the name logic through TComponentHelper; get_Name and set_Name
        /// are the public accessor methods that call them. SetName is virtual, so a descendant can
        /// intercept renaming.
        /// </summary>
        [return: Borland.Vcl.TComponentName()]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }
        
        [SpecialName]
        [return: Borland.Vcl.TComponentName()]
        public string get_Name()
        {
            return this.GetName();
        }
        
        protected internal virtual void SetName([In(), Borland.Vcl.TComponentName()]
        string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }
        
        [SpecialName]
        public void set_Name([In(), Borland.Vcl.TComponentName()]
        string NewName)
        {
            this.SetName(NewName);
        }
        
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
        /// Shown in the property browser and able to hold any object; both accessors route through
        /// GetTag and SetTag, which keep the value via TComponentHelper for this component.
        /// </summary>
        [Browsable(true)]
        [Borland.Vcl.Variant()]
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
        
        protected internal void SetTag([Borland.Vcl.Variant()]
        object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }
        
        protected internal void ChangeName([In(), Borland.Vcl.TComponentName()]
        string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }
        
        /// <summary>
        /// Each protected virtual hook from here on (streaming, child enumeration, ownership,
        /// loading, notification, validation) passes this component and its arguments unchanged to
        /// TComponentHelper. An override that does not call the base version skips that helper
        /// step.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }
        
        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }
        
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }
        
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }
        
        /// <summary>
        /// Has the shape of an EventHandler and passes sender and args, with this component, to
        /// TComponentHelper.HandleDisposed.
        /// </summary>
        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }
        
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }
        
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }
        
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }
        
        /// <summary>
        /// SetChildren defaults to true and is passed on unchanged together with Value.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]
        bool SetChildren)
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
        
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }
        
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }
        
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In()]
        string CurName, [In()]
        string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }
        
        /// <summary>
        /// Only this constructor hands the owner to TComponentHelper.Create; a null AOwner is
        /// passed through as it is.
        /// </summary>
        public TFieldNotesModelManagerSettingsComponent(System.ComponentModel.Component AOwner) : 
                base()
        {
            TComponentHelper.Create(this, AOwner);
        }
        
        /// <summary>
        /// Builds the component without calling TComponentHelper.Create, so no owner is given and
        /// whatever that call does is skipped.
        /// </summary>
        public TFieldNotesModelManagerSettingsComponent()
        {
        }
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            /// <summary>
            /// Records the component's type handle; unlike the form metaclasses, this Meta sets no
            /// class parent.
            /// </summary>
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNotesModelManagerSettingsComponent).TypeHandle;
            }
            
            static Meta()
            {
                // Instance is published before the component's static constructor is forced, so
                // that constructor can already reach it.
                TFieldNotesModelManagerSettingsComponent.Meta.Instance = new TFieldNotesModelManagerSettingsComponent.Meta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNotesModelManagerSettingsComponent).TypeHandle);
            }
            
            /// <summary>
            /// Runs on the metaclass, so the helper receives this Meta rather than a component
            /// instance, together with the class and program identifiers.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In()]
            string ClassID, [In()]
            string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
            
            /// <summary>
            /// The two factories mirror the two constructors: Create(AOwner) goes through
            /// TComponentHelper.Create with the owner, while Create() yields a component with no
            /// owner.
            /// </summary>
            public virtual object Create(System.ComponentModel.Component AOwner)
            {
                return new TFieldNotesModelManagerSettingsComponent(AOwner);
            }
            
            public virtual object Create()
            {
                return new TFieldNotesModelManagerSettingsComponent();
            }
        }
        
        /// <summary>
        /// The public methods from here forward this component to TComponentHelper for
        /// owned-component management, notifications, actions and parent links; those marked
        /// virtual let a descendant change the result.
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
        
        public System.ComponentModel.Component FindComponent([In()]
        string AName)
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
        
        public bool IsImplementorOf([In(), Borland.Delphi.IInterface()]
        object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }
        
        public bool ReferenceInterface([In(), Borland.Delphi.IInterface()]
        object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        
        /// <summary>
        /// These two are static and act on whichever component is passed in, not on this one.
        /// </summary>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In()]
        string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        
        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        
        /// <summary>
        /// AssignTo passes this component as the source for copying into Dest, while Assign below
        /// makes it the target of Source; both go through TPersistentHelper.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }
        
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        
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
        /// These class-level methods take the Meta as Self instead of a component, so they answer
        /// for the class itself and need no instance, e.g.
        /// ClassName(TFieldNotesModelManagerSettingsComponent.Meta.Instance).
        /// </summary>
        [TMethod(4)]
        public static string ClassName(TFieldNotesModelManagerSettingsComponent.Meta Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(TFieldNotesModelManagerSettingsComponent.Meta Self, [In()]
        string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TFieldNotesModelManagerSettingsComponent.Meta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static System.Type ClassInfo(TFieldNotesModelManagerSettingsComponent.Meta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(TFieldNotesModelManagerSettingsComponent.Meta Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TFieldNotesModelManagerSettingsComponent.Meta Self, [In()]
        string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(TFieldNotesModelManagerSettingsComponent.Meta Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// From here the calls are per instance again; Dispatch takes the message by ref, so
        /// TObjectHelper.Dispatch can replace the caller's object.
        /// </summary>
        public object FieldAddress([In()]
        string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
