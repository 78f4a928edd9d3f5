/*
 * Models one journal entry that belongs to a TJournal and owns a TLedgerEntryCollection of ledger
 * entries. The signed Amount values of those entries give the entry's debit and credit totals.
 * Either constructor records the owning journal and creates the collection. Dispose frees that
 * collection once, guarded by a flag, before disposing the base component. Ids, text, dates,
 * signature and the VAT setting are plain field-backed properties with no checks, while streaming
 * adds the ledger entries through DefineProperties and the remaining component, persistent and
 * object members forward to helper classes.
 */
namespace SieModelJournalEntryUnit
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using SieModelLedgerEntryUnit;
    using SieModelPart2Unit;
    using Type = System.Type;

    // from unit SieModelJournalEntryUnit
    [TUnitName("SieModelJournalEntryUnit")]
    public partial class TJournalEntry : Component, IDisposable, Borland.Vcl.IVclComponent, Borland.Vcl.IVclPersistent
    {
        /// <summary>
        /// Called during streaming with a filer. The helper first handles the component's standard
        /// defined properties. The ledger entries are then added under the fixed name
        /// "LedgerEntryCollection", so stored data and the reading side must agree on that name.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler AFiler)
        {
            TComponentHelper.DefineProperties(this, AFiler);
            this.FLedgerEntryCollection.DefineAsProperty("LedgerEntryCollection", AFiler);
        }
        /// <summary>
        /// This explicit interface member forwards to the virtual method, so a subclass override is
        /// also reached when the filer calls through IVclPersistent. Every explicit interface
        /// member further down follows the same forwarding pattern.
        /// </summary>
        void Borland.Vcl.IVclPersistent.DefineProperties(TFiler AFiler)
        {
            DefineProperties(AFiler);
        }

        /// <summary>
        /// Plain constructor. The owner may be null; the entry then has no journal and
        /// JournalItBelongsTo stays null, but a ledger entry collection is still created.
        /// </summary>
        public TJournalEntry(System.ComponentModel.Component AOwner)
        {
            // The helper is given null rather than AOwner, and the owner is tracked only through
            // FJournalItBelongsTo.
            TComponentHelper.Create(this, null);
            if (AOwner != null)
            {
                // A non-null owner must be a TJournal; any other component is reported through the
                // assertion call.
                if (!(AOwner is TJournal))
                {
                    Borland.Delphi.Units.System._Assert("Error in TJournalEntry.Create.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelJournalEntryUnit.pas", 427);
                }

                this.FJournalItBelongsTo = AOwner;
            }

            // The collection receives this entry as its owner. It must exist before
            // DefineProperties, GetSumDebit, GetSumCredit or Dispose runs, since all of them
            // dereference it without a null check.
            this.FLedgerEntryCollection = new TLedgerEntryCollection(this);
        }

        /// <summary>
        /// Constructor that also sets UniqueId2 and leaves UniqueId unset. Unlike the plain
        /// constructor it has no null branch: a null owner is not a TJournal, so it fails the same
        /// assertion check.
        /// </summary>
        [TIdentifier("CreateWithUniqueId")]
        public TJournalEntry(System.ComponentModel.Component AOwner, int AUniqueId2, [In] TUniqueIdType uit = TUniqueIdType.Guid)
        {
            TComponentHelper.Create(this, null);
            this.FUniqueId2 = AUniqueId2;
            if (!(AOwner is TJournal))
            {
                Borland.Delphi.Units.System._Assert("Error in TJournalEntry.CreateWithUniqueId.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelJournalEntryUnit.pas", 439);
            }

            this.FJournalItBelongsTo = AOwner;
            this.FLedgerEntryCollection = new TLedgerEntryCollection(this);
        }

        /// <summary>
        /// Hides the base Dispose. The Disposed_ flag makes every call after the first do nothing,
        /// so the collection is freed at most once. The collection is freed before the base
        /// component is disposed, and the flag is set only after both steps have run.
        /// </summary>
        public new virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                this.FLedgerEntryCollection.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Adds up every positive Amount in the ledger entries and skips negative and zero amounts.
        /// For amounts 100, -40 and -60 the result is 100, and an empty collection gives 0.
        /// </summary>
        public Currency GetSumDebit()
        {
            Currency result;
            int i;
            int last;
            result = 0;
            // last starts as Count - 1, so the guard below skips the loop when the collection is
            // empty (last = -1).
            last = this.FLedgerEntryCollection.Count - 1;
            i = 0;
            if (last >= i)
            {
                // Incrementing last turns it into Count, the exclusive bound the do-while compares
                // against, so each index from 0 to Count - 1 is visited once. With Count 3, last
                // becomes 3 and the loop runs for i = 0, 1, 2.
                last++;
                do
                {
                    if (this.FLedgerEntryCollection[i].Amount > 0)
                    {
                        result += this.FLedgerEntryCollection[i].Amount;
                    }

                    i++;
                }
                while (i != last);
            }

            return result;
        }

        /// <summary>
        /// Mirrors GetSumDebit for negative amounts and returns their total as a positive number.
        /// For amounts 100, -40 and -60 the result is also 100, so a balanced entry gives equal
        /// debit and credit sums; zero amounts count in neither.
        /// </summary>
        public Currency GetSumCredit()
        {
            Currency result;
            int i;
            int last;
            result = 0;
            last = this.FLedgerEntryCollection.Count - 1;
            i = 0;
            if (last >= i)
            {
                last++;
                do
                {
                    if (this.FLedgerEntryCollection[i].Amount < 0)
                    {
                        // Subtracting a negative amount adds its magnitude: 0 minus -40 gives 40,
                        // then 40 minus -60 gives 100.
                        result -= this.FLedgerEntryCollection[i].Amount;
                    }

                    i++;
                }
                while (i != last);
            }

            return result;
        }

        /// <summary>
        /// Hidden from the property browser and read-only. It is typed as object, so callers cast
        /// it to TJournal themselves. It is null when the plain constructor received no owner.
        /// </summary>
        [Browsable(false)]
        public object JournalItBelongsTo
        {
            get
            {
                return this.FJournalItBelongsTo;
            }
        }

        /// <summary>
        /// Read-only reference to the owned collection, which this entry's Dispose frees.
        /// </summary>
        [Browsable(false)]
        public TLedgerEntryCollection LedgerEntryCollection
        {
            get
            {
                return this.FLedgerEntryCollection;
            }
        }

        /// <summary>
        /// String identifier kept apart from the integer UniqueId2. Neither setter validates its
        /// value or keeps the two in step.
        /// </summary>
        [Browsable(true)]
        public string UniqueId
        {
            get
            {
                return this.FUniqueId;
            }

            set
            {
                this.FUniqueId = value;
            }
        }

        [Browsable(true)]
        public int UniqueId2
        {
            get
            {
                return this.FUniqueId2;
            }

            set
            {
                this.FUniqueId2 = value;
            }
        }

        [Browsable(true)]
        public string JournalEntryId
        {
            get
            {
                return this.FJournalEntryId;
            }

            set
            {
                this.FJournalEntryId = value;
            }
        }

        [Browsable(true)]
        public string JournalEntryOriginalId
        {
            get
            {
                return this.FJournalEntryOriginalId;
            }

            set
            {
                this.FJournalEntryOriginalId = value;
            }
        }

        [Browsable(true)]
        public string JournalEntryText
        {
            get
            {
                return this.FJournalEntryText;
            }

            set
            {
                this.FJournalEntryText = value;
            }
        }

        /// <summary>
        /// Stored as a TDateTime. The property and both accessors carry the TDate attribute, as do
        /// those of JournalEntryRegisteredDate below.
        /// </summary>
        [Browsable(true)]
        [TDate]
        public TDateTime JournalEntryDate
        {
            [return: TDate]
            get
            {
                return this.FJournalEntryDate;
            }

            [param: TDate]
            set
            {
                this.FJournalEntryDate = value;
            }
        }

        [Browsable(true)]
        [TDate]
        public TDateTime JournalEntryRegisteredDate
        {
            [return: TDate]
            get
            {
                return this.FJournalEntryRegisteredDate;
            }

            [param: TDate]
            set
            {
                this.FJournalEntryRegisteredDate = value;
            }
        }

        [Browsable(true)]
        public string JournalEntrySignature
        {
            get
            {
                return this.FJournalEntrySignature;
            }

            set
            {
                this.FJournalEntrySignature = value;
            }
        }

        [Browsable(true)]
        public TVATTransference VATTransference
        {
            get
            {
                return this.FVATTransference;
            }

            set
            {
                this.FVATTransference = value;
            }
        }

        [return: TComponentName()]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        /// <summary>
        /// get_Name and set_Name are marked SpecialName, which lets them serve as the accessors of
        /// a Name property. Both reach the helper through GetName and SetName.
        /// </summary>
        [SpecialName()]
        [return: TComponentName()]
        public string get_Name()
        {
            return GetName();
        }

        protected internal virtual void SetName([In] [TComponentName()] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }
        /// <summary>
        /// Interface callers reach the virtual SetName, so an override applies to renames made
        /// through IVclComponent as well as through set_Name.
        /// </summary>
        void Borland.Vcl.IVclComponent.SetName(string NewName)
        {
            SetName(NewName);
        }
        [SpecialName()]
        public void set_Name([In] [TComponentName()] string NewName)
        {
            SetName(NewName);
        }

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
        /// Tag is read and written through GetTag and SetTag, which hand the value to the helper
        /// rather than to a field of this class.
        /// </summary>
        [Browsable(true)]
        [Variant()]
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

        protected internal void ChangeName([In] [TComponentName()] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// From here on, each protected virtual member forwards to TComponentHelper, and each
        /// paired explicit interface member forwards to that virtual one. Behaviour can therefore
        /// be changed by overriding the virtual method alone.
        /// </summary>
        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        void Borland.Vcl.IVclComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            GetChildren(Proc, Root);
        }
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }
        System.ComponentModel.Component Borland.Vcl.IVclComponent.GetChildOwner()
        {
            return GetChildOwner();
        }
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }
        System.ComponentModel.Component Borland.Vcl.IVclComponent.GetChildParent()
        {
            return GetChildParent();
        }
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        System.MarshalByRefObject Borland.Vcl.IVclPersistent.GetOwner()
        {
            return GetOwner();
        }
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }
        void Borland.Vcl.IVclComponent.Loaded()
        {
            Loaded();
        }
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        void Borland.Vcl.IVclComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            Notification(AComponent, Operation);
        }
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }
        void Borland.Vcl.IVclComponent.PaletteCreated()
        {
            PaletteCreated();
        }
        /// <summary>
        /// Reading and writing component state is left to the helper. The ledger entries are added
        /// by DefineProperties above, not here.
        /// </summary>
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }
        void Borland.Vcl.IVclComponent.ReadState(TReader Reader)
        {
            ReadState(Reader);
        }
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// SetChildren defaults to true through DefaultParameterValue.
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

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        void Borland.Vcl.IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            SetChildOrder(Child, Order);
        }
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }
        void Borland.Vcl.IVclComponent.Updating()
        {
            Updating();
        }
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }
        void Borland.Vcl.IVclComponent.Updated()
        {
            Updated();
        }
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        void Borland.Vcl.IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            ValidateRename(AComponent, CurName, NewName);
        }
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        void Borland.Vcl.IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            ValidateContainer(AComponent);
        }
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        void Borland.Vcl.IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            ValidateInsert(AComponent);
        }
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }
        void Borland.Vcl.IVclComponent.WriteState(TWriter Writer)
        {
            WriteState(Writer);
        }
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

        public bool IsImplementorOf([In] [IInterface()] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([In] [IInterface()] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <summary>
        /// Static helpers that act on whatever Component is passed in, not on this instance.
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
        /// Persistent-level copy members forward to TPersistentHelper rather than TComponentHelper.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void Borland.Vcl.IVclPersistent.AssignTo(MarshalByRefObject Dest)
        {
            AssignTo(Dest);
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
        /// Object-level members from here down, including Free, forward to TObjectHelper.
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
        /// Class-level methods take the metaclass instance as Self in place of an object instance.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(TJournalEntryClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TJournalEntryClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TJournalEntryClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(TJournalEntryClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TJournalEntryClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TJournalEntryClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TJournalEntryClass Self, System.Reflection.MemberInfo ACode)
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
        /// Forces the static constructor of the unit class to run before TJournalEntry is first
        /// used, so unit-level initialisation comes first.
        /// </summary>
        static TJournalEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SieModelJournalEntryUnit.Units.SieModelJournalEntryUnit).TypeHandle);
        }

        /// <summary>
        /// Metaclass for TJournalEntry. An instance describes the type and offers virtual factory
        /// methods that a derived metaclass can override to construct a derived entry.
        /// </summary>
        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public class TJournalEntryClass : TClass
        {
            /// <summary>
            /// FInstanceTypeHandle ties this metaclass to TJournalEntry.
            /// </summary>
            public TJournalEntryClass() { this.FInstanceTypeHandle = typeof(TJournalEntry).TypeHandle; }
            public static TJournalEntryClass Instance;

            /// <summary>
            /// Creates the shared Instance first, then runs TJournalEntry's static constructor,
            /// which in turn runs the unit class's static constructor.
            /// </summary>
            static TJournalEntryClass()
            {
                Instance = new TJournalEntryClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJournalEntry).TypeHandle);
            }

            /// <summary>
            /// Virtual counterpart of the plain constructor; it returns the new entry typed as
            /// object.
            /// </summary>
            public virtual object Create(System.ComponentModel.Component AOwner)
            {
                return new TJournalEntry(AOwner);
            }

            /// <summary>
            /// Counterpart of the CreateWithUniqueId constructor, so the same owner check applies.
            /// uit is passed through, with Guid as its default.
            /// </summary>
            public virtual object CreateWithUniqueId(System.ComponentModel.Component AOwner, int AUniqueId2, [In] [DefaultParameterValue(TUniqueIdType.Guid)] TUniqueIdType uit)
            {
                return new TJournalEntry(AOwner, AUniqueId2, uit);
            }

            /// <summary>
            /// Forwards registry updates for this metaclass to TComponentHelper.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
