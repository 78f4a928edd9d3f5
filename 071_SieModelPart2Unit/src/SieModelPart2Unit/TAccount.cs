/*
 * Holds one account's data as a VCL component: a text id, a name, a type, three SRU integers, a
 * unit of measure, an SRU assignment count and a flag. The account data sits in plain fields
 * behind properties, and IntAccountId converts the text id in both directions. Component,
 * persistent and object behaviour comes from thin wrappers that pass this instance to
 * TComponentHelper, TPersistentHelper or TObjectHelper. Each explicit interface member forwards to
 * the matching protected virtual method. The nested class x creates instances and answers
 * class-level queries. The static constructors run the unit's class constructor before the type is
 * first used.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SieModelPart2Unit
{
    [TUnitName("SieModelPart2Unit")]
    public partial class TAccount : Component, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// GetIntAccountId returns FAccountId as an integer
        /// </summary>
        internal int GetIntAccountId()
        {
            // Parses FAccountId as a decimal integer and returns 0 when the text is not a valid
            // number, so "1930" gives 1930 and "abc" gives 0. An unparsable id and an id of "0"
            // therefore both read as 0, and leading zeros are lost, so "0042" reads as 42.
            return SysUtils.StrToIntDef(FAccountId, 0);
        }

        /// <summary>
        /// SetIntAccountId makes a conversion from an integer to a string
        /// </summary>
        internal void SetIntAccountId(int AIntAccountId)
        {
            // Replaces the stored text with the decimal form of the number, so a round trip
            // through IntAccountId turns "0042" into "42". A negative number such as -5 is stored
            // as "-5".
            FAccountId = SysUtils.IntToStr(AIntAccountId);
        }

        /// <summary>
        /// Construction goes through TComponentHelper.Create, the same helper that every component
        /// member below delegates to.
        /// </summary>
        public TAccount(Component AOwner)
        {
            TComponentHelper.Create(this, null);
        }

        /// <summary>
        /// Stores the raw text with no numeric check, so any text is accepted here, and
        /// IntAccountId then reads 0 for text that is not a number.
        /// </summary>
        [Browsable(true)]
        public string AccountId
        {
            get
            {
                return FAccountId;
            }
            set
            {
                FAccountId = value;
            }
        }

        /// <summary>
        /// Has no field of its own and is a numeric view of FAccountId, so writing either AccountId
        /// or IntAccountId changes what the other returns.
        /// </summary>
        [Browsable(true)]
        public int IntAccountId
        {
            get
            {
                return GetIntAccountId();
            }
            set
            {
                SetIntAccountId(value);
            }
        }

        [Browsable(true)]
        public string AccountName
        {
            get
            {
                return FAccountName;
            }
            set
            {
                FAccountName = value;
            }
        }

        [Browsable(true)]
        public TAccountType AccountType
        {
            get
            {
                return FAccountType;
            }
            set
            {
                FAccountType = value;
            }
        }

        /// <summary>
        /// SRU1, SRU2 and SRU3 are independent integer fields, and nothing in this class ties them
        /// to SRUAssignmentCount or checks their values.
        /// </summary>
        [Browsable(true)]
        public int SRU1
        {
            get
            {
                return FSRU1;
            }
            set
            {
                FSRU1 = value;
            }
        }

        [Browsable(true)]
        public int SRU2
        {
            get
            {
                return FSRU2;
            }
            set
            {
                FSRU2 = value;
            }
        }

        [Browsable(true)]
        public int SRU3
        {
            get
            {
                return FSRU3;
            }
            set
            {
                FSRU3 = value;
            }
        }

        [Browsable(true)]
        public string UnitOfMeasure
        {
            get
            {
                return FUnitOfMeasure;
            }
            set
            {
                FUnitOfMeasure = value;
            }
        }

        /// <summary>
        /// Held as a byte, so the range is 0 to 255; an int assigned with an unchecked cast wraps,
        /// for example 300 becomes 44.
        /// </summary>
        [Browsable(true)]
        public byte SRUAssignmentCount
        {
            get
            {
                return FSRUAssignmentCount;
            }
            set
            {
                FSRUAssignmentCount = value;
            }
        }

        [Browsable(true)]
        public bool IsAutomaticAddedAccount
        {
            get
            {
                return FIsAutomaticAddedAccount;
            }
            set
            {
                FIsAutomaticAddedAccount = value;
            }
        }

        /// <summary>
        /// The component name is kept by the helper, not in a field here; get_Name and set_Name
        /// below expose it under the special-name accessor convention.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [SpecialName]
        [return: TComponentName]
        public string get_Name()
        {
            return GetName();
        }

        /// <summary>
        /// Virtual so a subclass can intercept renames; set_Name and the interface SetName both end
        /// up here, so one override covers both paths.
        /// </summary>
        protected internal virtual void SetName([In] [TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// This explicit interface member, like the others below, only forwards to the protected
        /// virtual method, so a call made through the interface still reaches a subclass override.
        /// </summary>
        void __n540d45434920155a96117943.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        [SpecialName]
        public void set_Name([In] [TComponentName] string NewName)
        {
            SetName(NewName);
        }

        /// <summary>
        /// Reports, as decided by the helper, whether the name is written out when the component is
        /// streamed.
        /// </summary>
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Tag has no backing field in this class; both accessors go through GetTag and SetTag to
        /// the helper, and the value is typed as object so any variant value fits.
        /// </summary>
        [Variant]
        [Browsable(true)]
        public object Tag
        {
            [return: Variant]
            get
            {
                return GetTag();
            }
            [param: Variant]
            set
            {
                SetTag(value);
            }
        }

        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        /// <summary>
        /// Unlike SetName, this method is not virtual and not reachable through an interface, so an
        /// override of SetName does not see renames made here.
        /// </summary>
        protected internal void ChangeName([In] [TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// DefineProperties, ReadState and WriteState are the streaming hooks; each is virtual and
        /// backed by the helper, so overriding one changes how this component is read or written.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        /// <summary>
        /// GetChildren, GetChildOwner and GetChildParent report child components through the
        /// helper; Root and Proc are passed on unchanged.
        /// </summary>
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

        /// <summary>
        /// Returns the owner typed as MarshalByRefObject, as the persistent interface expects,
        /// rather than as Component.
        /// </summary>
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

        /// <summary>
        /// Loaded and Notification are virtual callbacks the framework reaches through the
        /// interface forwarders below, so subclasses can react after loading or when another
        /// component is inserted or removed.
        /// </summary>
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void __n540d45434920155a96117943.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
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

        /// <summary>
        /// SetChildren carries a default value of true in its metadata, and both flags are handed
        /// to the helper unchanged.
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

        void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        /// <summary>
        /// Updating and Updated are a virtual pair that both defer to the helper, each with its own
        /// interface forwarder.
        /// </summary>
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

        /// <summary>
        /// The three Validate methods are virtual and delegate to the helper, so an override can
        /// add account-specific checks before calling the base version.
        /// </summary>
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
        /// DestroyComponents and Destroying act on this instance through the helper and take no
        /// arguments.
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
        /// Looks a component up by name through the helper; AName is passed as an in parameter and
        /// not changed.
        /// </summary>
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

        /// <summary>
        /// A public GetEnumerator lets a foreach statement run over this component, using the
        /// enumerator the helper builds.
        /// </summary>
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

        public bool IsImplementorOf([In] [IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <summary>
        /// These static helpers act on whatever Component is passed in, not on the current
        /// instance, so they can rename or reparent any component.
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
        /// AssignTo and Assign are virtual and both delegate to TPersistentHelper, so a subclass
        /// can override either to change how copying works.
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
        /// Free releases the instance through TObjectHelper instead of being called on a base
        /// class.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// Returns the class-level object for this instance, typed as __na21253d601aa31a4612b438b,
        /// the same type that x derives from.
        /// </summary>
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The class-level queries here and below take an x object as Self instead of an instance
        /// and pass it straight to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(x Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(x Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(x Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(x Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(x Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(x Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(x Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Looks a field up by its name through the helper and returns the result as object.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed by reference, so whatever the helper stores in it is visible to the
        /// caller afterwards.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit's class constructor before any TAccount is used, so the unit-level state
        /// is set up first.
        /// </summary>
        static TAccount()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class x : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Records TAccount's type handle in the inherited FInstanceTypeHandle, which links
            /// this class object to TAccount.
            /// </summary>
            public x() : base() {FInstanceTypeHandle = typeof(TAccount).TypeHandle;}

            /// <summary>
            /// Creates one x and stores it in jz, then runs TAccount's class constructor, which in
            /// turn runs the unit's. The first use of either type therefore initialises both types
            /// and the unit.
            /// </summary>
            static x()
            {
                jz = new x();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccount).TypeHandle);
            }

            /// <summary>
            /// Builds a TAccount with the given owner and returns it typed as object, so code
            /// holding only this class object can still create accounts.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TAccount(AOwner);
            }

            /// <summary>
            /// Passes the register flag and both identifiers to TComponentHelper together with this
            /// class object, not an instance.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
