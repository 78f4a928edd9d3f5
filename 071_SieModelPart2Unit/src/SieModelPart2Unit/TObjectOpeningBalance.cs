/*
 * Holds one record made of a text unique id, a separate integer unique id, an account id kept as
 * text, an amount and a quantity, wrapped as a component type. The account id is stored once as a
 * string and is exposed both raw and as an integer that is converted on every access. Component,
 * persistence and object-identity members forward to TComponentHelper, TPersistentHelper or
 * TObjectHelper, passing this instance. Explicit interface members call the matching virtual
 * method, so subclass overrides are reached. The nested TObjectOpeningBalanceClass carries virtual
 * factories, and static constructors run unit and type initialisation first.
 */
namespace SieModelPart2Unit {
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    [TUnitName(@"SieModelPart2Unit")]
    public partial class TObjectOpeningBalance : System.ComponentModel.Component, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e {

        /// <summary>
        /// Parses the stored text account id with StrToIntDef and falls back to 0 when it is not a
        /// valid integer. For example, "1930" gives 1930 and "19X0" gives 0, so a result of 0
        /// cannot tell a real "0" from unparseable text.
        /// </summary>
        internal int GetIntAccountId() {
            int Result = 0;
            Result = SysUtils.StrToIntDef(FAccountId, 0);
            return Result;
        }

        /// <summary>
        /// Overwrites the text account id with the decimal form of the number, so 1930 becomes
        /// "1930". The text is the only stored copy, which means AccountId reads back the new value
        /// at once.
        /// </summary>
        internal void SetIntAccountId(int AIntAccountId) {
            FAccountId = SysUtils.IntToStr(AIntAccountId);
        }

        /// <summary>
        /// Runs the base component initialisation through TComponentHelper.Create; no record field
        /// is assigned here.
        /// </summary>
        public TObjectOpeningBalance(System.ComponentModel.Component AOwner) {
            TComponentHelper.Create(this, null);
        }

        /// <summary>
        /// Runs the same component initialisation as the other constructor and then records
        /// AUniqueId2. The text UniqueId is left as it was, so the two ids stay independent.
        /// </summary>
        [TIdentifier(@"CreateWithUniqueId")]
        public TObjectOpeningBalance(int AUniqueId2, [In] TObjectOpeningBalance.co AOwner = default(TObjectOpeningBalance.co)) {
            TComponentHelper.Create(this, null);
            FUniqueId2 = AUniqueId2;
        }

        /// <summary>
        /// Plain text identifier with no validation; it is not linked to UniqueId2, and changing
        /// one never changes the other.
        /// </summary>
        [Browsable(true)]
        public string UniqueId {
            get {
                return FUniqueId;
            }
            set {
                FUniqueId = value;
            }
        }

        [Browsable(true)]
        public int UniqueId2 {
            get {
                return FUniqueId2;
            }
            set {
                FUniqueId2 = value;
            }
        }

        /// <summary>
        /// Raw text form of the account id and the single backing value that IntAccountId also
        /// reads and writes. Non-numeric text is kept as is here, but it reads back as 0 through
        /// IntAccountId.
        /// </summary>
        [Browsable(true)]
        public string AccountId {
            get {
                return FAccountId;
            }
            set {
                FAccountId = value;
            }
        }

        /// <summary>
        /// Numeric view over FAccountId, computed on every get and set, so it has no storage of its
        /// own. Setting 42 and then reading AccountId gives "42".
        /// </summary>
        [Browsable(true)]
        public int IntAccountId {
            get {
                return GetIntAccountId();
            }
            set {
                SetIntAccountId(value);
            }
        }

        /// <summary>
        /// No sign or range check is applied, so any value, including a negative one, is stored as
        /// given.
        /// </summary>
        [Browsable(true)]
        public Currency Amount {
            get {
                return FAmount;
            }
            set {
                FAmount = value;
            }
        }

        /// <summary>
        /// Kept beside Amount with the same Currency type; no check ties the two values together.
        /// </summary>
        [Browsable(true)]
        public Currency Quantity {
            get {
                return FQuantity;
            }
            set {
                FQuantity = value;
            }
        }

        /// <summary>
        /// The name lives in the component state managed by TComponentHelper, not in a field of
        /// this class.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName() {
            return TComponentHelper.GetName(this);
        }

        /// <summary>
        /// get_Name and set_Name expose the name as public methods. Both route through the
        /// protected GetName and the virtual SetName, so an override of SetName also applies here.
        /// </summary>
        [return: TComponentName]
        public string get_Name() {
            return GetName();
        }

        /// <summary>
        /// Virtual so a subclass can intercept renames. The interface SetName and set_Name both
        /// land here before the work passes to TComponentHelper.
        /// </summary>
        protected internal virtual void SetName([In] [TComponentName] string NewName) {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// This explicit interface member forwards to the virtual method rather than straight to
        /// the helper, so a subclass override is used even when the call comes through the
        /// interface. Every explicit interface member below follows the same pattern.
        /// </summary>
        void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName) {
            this.SetName(NewName);
        }

        public void set_Name([In] [TComponentName] string NewName) {
            SetName(NewName);
        }

        /// <summary>
        /// Reports whether the name should be written when streaming, as decided by
        /// TComponentHelper for this instance.
        /// </summary>
        public bool stored_Name() {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant]
        protected internal object GetTag() {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Untyped value attached by callers. The getter and setter go through GetTag and SetTag,
        /// which keep the value in the helper-managed state rather than in a field here.
        /// </summary>
        [Variant]
        [Browsable(true)]
        public object Tag {
            [return: Variant]
            get {
                return GetTag();
            }
            [param: Variant]
            set {
                this.SetTag(value);
            }
        }

        protected internal void SetTag([Variant] object Value) {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In] [TComponentName] string NewName) {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// Hook for streaming extra properties. The default passes Filer to TComponentHelper
        /// unchanged, and an override can define more before or after calling it.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer) {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void Borland.Vcl.__n540d45434920155a96117943.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
            this.GetChildren(Proc, Root);
        }

        protected internal virtual System.ComponentModel.Component GetChildOwner() {
            return TComponentHelper.GetChildOwner(this);
        }

        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner() {
            return this.GetChildOwner();
        }

        protected internal virtual System.ComponentModel.Component GetChildParent() {
            return TComponentHelper.GetChildParent(this);
        }

        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent() {
            return this.GetChildParent();
        }

        /// <summary>
        /// Virtual so a subclass can report a different owner; by default TComponentHelper answers
        /// for this instance.
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner() {
            return TComponentHelper.GetOwner(this);
        }

        System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject() {
            return TComponentHelper.GetSiteObject(this);
        }

        /// <summary>
        /// Has the shape of an EventHandler, so it can be attached to a Disposed-style event. All
        /// of the handling is done in TComponentHelper.
        /// </summary>
        protected internal void HandleDisposed(object Sender, EventArgs Args) {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded() {
            TComponentHelper.Loaded(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Loaded() {
            this.Loaded();
        }

        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation) {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, TOperation Operation) {
            this.Notification(AComponent, Operation);
        }

        protected internal virtual void PaletteCreated() {
            TComponentHelper.PaletteCreated(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated() {
            this.PaletteCreated();
        }

        /// <summary>
        /// ReadState and WriteState are virtual, so a subclass can read or write its own data
        /// around the default helper call.
        /// </summary>
        protected internal virtual void ReadState(TReader Reader) {
            TComponentHelper.ReadState(this, Reader);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ReadState(TReader Reader) {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value) {
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// SetChildren is marked with DefaultParameterValue(true), so callers that honour the
        /// attribute may omit it and get true.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren) {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value) {
            TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(bool Value) {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order) {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating() {
            TComponentHelper.Updating(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Updating() {
            this.Updating();
        }

        protected internal virtual void Updated() {
            TComponentHelper.Updated(this);
        }

        void Borland.Vcl.__n540d45434920155a96117943.Updated() {
            this.Updated();
        }

        /// <summary>
        /// Receives both the current and the proposed name, so the check can reject a rename before
        /// it takes effect; the default check runs in TComponentHelper.
        /// </summary>
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName) {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent) {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent) {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer) {
            TComponentHelper.WriteState(this, Writer);
        }

        void Borland.Vcl.__n540d45434920155a96117943.WriteState(TWriter Writer) {
            this.WriteState(Writer);
        }

        /// <summary>
        /// Forwards to TComponentHelper for this instance; no state in this class is touched
        /// directly.
        /// </summary>
        public void DestroyComponents() {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying() {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(TBasicAction Action) {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        /// <summary>
        /// Name lookup is done entirely by TComponentHelper against the state it keeps for this
        /// instance.
        /// </summary>
        public System.ComponentModel.Component FindComponent([In] string AName) {
            return TComponentHelper.FindComponent(this, AName);
        }

        public void FreeNotification(System.ComponentModel.Component AComponent) {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(System.ComponentModel.Component AComponent) {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        /// <summary>
        /// A public GetEnumerator lets a C# foreach loop run directly over this instance, walking
        /// whatever the returned TComponentEnumerator yields.
        /// </summary>
        public TComponentEnumerator GetEnumerator() {
            return TComponentHelper.GetEnumerator(this);
        }

        public virtual System.ComponentModel.Component GetParentComponent() {
            return TComponentHelper.GetParentComponent(this);
        }

        public virtual string GetNamePath() {
            return TComponentHelper.GetNamePath(this);
        }

        public virtual bool HasParent() {
            return TComponentHelper.HasParent(this);
        }

        public void InsertComponent(System.ComponentModel.Component AComponent) {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(System.ComponentModel.Component AComponent) {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(System.ComponentModel.Component Value) {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent) {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual bool UpdateAction(TBasicAction Action) {
            return TComponentHelper.UpdateAction(this, Action);
        }

        /// <summary>
        /// The interface argument is passed as a plain object marked with IInterface, and
        /// TComponentHelper does the comparison against this instance.
        /// </summary>
        public bool IsImplementorOf([In] [IInterface] object I) {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation) {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <summary>
        /// These static members take the target instance as an argument, so they can act on any
        /// component, not only on this type.
        /// </summary>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName) {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// AssignTo copies this instance out to Dest, while Assign below copies Source into this
        /// instance. Both are virtual and both delegate to TPersistentHelper.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }

        public virtual void Assign(System.MarshalByRefObject Source) {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Forwards to TObjectHelper.Free with this instance.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level members take a TObjectOpeningBalanceClass as Self instead of an instance.
        /// They can be called with TObjectOpeningBalanceClass.Instance before any record exists.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(TObjectOpeningBalance.TObjectOpeningBalanceClass Self) {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TObjectOpeningBalance.TObjectOpeningBalanceClass Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TObjectOpeningBalance.TObjectOpeningBalanceClass Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TObjectOpeningBalance.TObjectOpeningBalanceClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TObjectOpeningBalance.TObjectOpeningBalanceClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TObjectOpeningBalance.TObjectOpeningBalanceClass Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TObjectOpeningBalance.TObjectOpeningBalanceClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Field lookup by name is done by TObjectHelper on this instance; the result is returned
        /// as a plain object.
        /// </summary>
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the static constructor of SieModelPart2Unit.Units.SieModelPart2Unit to run before
        /// this type is first used, so unit-level setup is finished before any record is built.
        /// </summary>
        static TObjectOpeningBalance() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        /// <summary>
        /// Class object for TObjectOpeningBalance that holds its type handle and offers virtual
        /// constructors. Code holding a class reference can therefore create records without naming
        /// the type.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TObjectOpeningBalanceClass : Borland.Delphi.__na21253d601aa31a4612b438b {

            /// <summary>
            /// Shared class object, assigned once by the static constructor below.
            /// </summary>
            public static TObjectOpeningBalanceClass Instance;

            /// <summary>
            /// Binds this class object to TObjectOpeningBalance by storing that type's runtime
            /// handle in the inherited FInstanceTypeHandle.
            /// </summary>
            public TObjectOpeningBalanceClass() {
                this.FInstanceTypeHandle = typeof(TObjectOpeningBalance).TypeHandle;
            }

            /// <summary>
            /// Creates Instance first and only then runs the outer type's static constructor, which
            /// in turn initialises the unit. Instance is therefore already set while that chain
            /// runs.
            /// </summary>
            static TObjectOpeningBalanceClass() {
                Instance = new TObjectOpeningBalance.TObjectOpeningBalanceClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TObjectOpeningBalance).TypeHandle);
            }

            /// <summary>
            /// Virtual factory that returns object, so a derived class object can override it and
            /// hand back a subclass. By default it calls the owner constructor.
            /// </summary>
            public virtual object Create(System.ComponentModel.Component AOwner) {
                return new TObjectOpeningBalance(AOwner);
            }

            /// <summary>
            /// Factory for the id-setting constructor; AUniqueId2 ends up in UniqueId2 of the new
            /// record.
            /// </summary>
            public virtual object CreateWithUniqueId(int AUniqueId2, [DefaultParameterValue(default(TObjectOpeningBalance.co))] [In] TObjectOpeningBalance.co AOwner) {
                return new TObjectOpeningBalance(AUniqueId2, AOwner);
            }

            /// <summary>
            /// Passes Register, ClassID and ProgID unchanged to TComponentHelper.UpdateRegistry
            /// together with this class object.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
