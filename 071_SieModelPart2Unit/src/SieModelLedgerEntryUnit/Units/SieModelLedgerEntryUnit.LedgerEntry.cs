/*
 * Models one ledger line of a journal entry as a VCL-style component with account, text, date,
 * amount, quantity, signature, status and extended-comment values. Both constructors tie the entry
 * to an owning TJournalEntry, kept apart from the component owner. They number the entry one past
 * the last entry already in that owner's LedgerEntryCollection. Status can move only from normal
 * to added, and an integer view of the account id sits on top of its string form. The remaining
 * members forward component, persistent and object behaviour to TComponentHelper,
 * TPersistentHelper and TObjectHelper, and NestedType offers class-level factory methods that call
 * the two constructors.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;
using TComponent = System.ComponentModel.Component;
using TPersistent = System.MarshalByRefObject;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;
namespace SieModelLedgerEntryUnit.Units {
[Borland.Delphi.TUnitNameAttribute("SieModelLedgerEntryUnit")]
public partial class SieModelLedgerEntryUnit {
}
}
namespace SieModelLedgerEntryUnit {
	[Borland.Delphi.TUnitName("SieModelLedgerEntryUnit")]
	public partial class TLedgerEntry : TComponent, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e {
		/// <summary>
		/// Parses AccountId with StrToIntDef, so "1930" gives 1930, while an empty or non-numeric
		/// id such as "A12" gives 0 instead of raising an exception.
		/// </summary>
		internal int GetIntAccountId() {
			int Result;
			Result = SysUtils.StrToIntDef(FAccountId, 0);
			return Result;
		}
		/// <summary>
		/// Stores the number back as its decimal string, so setting 1930 makes AccountId read
		/// "1930" and replaces any earlier non-numeric text.
		/// </summary>
		internal void SetIntAccountId(int AIntAccountId) {
			FAccountId = SysUtils.IntToStr(AIntAccountId);
		}
		/// <summary>
		/// Only the change from lesNormal to lesAdded takes effect. Every other request is silently
		/// ignored, including a return to lesNormal or any change once the entry is already added.
		/// </summary>
		internal void SetStatus(TLedgerEntryStatus AStatus) {
			if (FStatus == TLedgerEntryStatus.lesNormal && AStatus == TLedgerEntryStatus.lesAdded) {
				FStatus = AStatus;
			}
		}
		/// <summary>
		/// Backs the read-only Normal property; the getter below backs Added the same way, both
		/// comparing FStatus directly.
		/// </summary>
		internal bool GetNormal() {
			return FStatus == TLedgerEntryStatus.lesNormal;
		}
		internal bool GetAdded() {
			return FStatus == TLedgerEntryStatus.lesAdded;
		}
		/// <summary>
		/// The component base is always created with a null owner, so the owning journal entry is
		/// held only in FJournalEntryItBelongsTo. A null AOwner leaves the entry with no journal
		/// entry and order number 0.
		/// </summary>
		public TLedgerEntry(TComponent AOwner) {
			TComponentHelper.Create(this, null);
			if (AOwner == null) {
				FOrderNumberWithinJournalEntry = 0;
			}
			else {
				// A non-null owner has to be a TJournalEntry, since every cast below depends on
				// it.
				if (!((AOwner is SieModelJournalEntryUnit.TJournalEntry))) {
					Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669(("Error in TLedgerEntry.Create."), ("B:\\OP\\Finance\\SIE\\SieModel\\SieModelLedgerEntryUnit.pas"), 320);
				}
				FJournalEntryItBelongsTo = AOwner;
				// Numbering follows the last entry now in the owner's collection: an empty
				// collection gives 0, and if the last entry holds 4 the new one gets 5. This
				// constructor does not add itself to that collection. The checked addition raises
				// OverflowException if the last number is int.MaxValue.
				if ((FJournalEntryItBelongsTo as SieModelJournalEntryUnit.TJournalEntry).LedgerEntryCollection.Count == 0) {
					FOrderNumberWithinJournalEntry = 0;
				}
				else {
					FOrderNumberWithinJournalEntry = checked((FJournalEntryItBelongsTo as SieModelJournalEntryUnit.TJournalEntry).LedgerEntryCollection[(FJournalEntryItBelongsTo as SieModelJournalEntryUnit.TJournalEntry).LedgerEntryCollection.Count - 1].FOrderNumberWithinJournalEntry + 1);
				}
			}
		}
		/// <summary>
		/// Numbers the entry the same way as the single-argument constructor and also takes
		/// UniqueId2 from the caller. Unlike that constructor it has no null-owner branch, so
		/// AOwner goes straight into the type test and the casts.
		/// </summary>
		[Borland.Delphi.TIdentifier("CreateWithUniqueId")]public TLedgerEntry(TComponent AOwner, int AUniqueId2, [System.Runtime.InteropServices.In]TLedgerEntry.ct ACreationType = TLedgerEntry.ct.ctNone) {
			TComponentHelper.Create(this, null);
			FUniqueId2 = AUniqueId2;
			if (!((AOwner is SieModelJournalEntryUnit.TJournalEntry))) {
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669(("Error in TLedgerEntry.CreateWithUniqueId."), ("B:\\OP\\Finance\\SIE\\SieModel\\SieModelLedgerEntryUnit.pas"), 344);
			}
			FJournalEntryItBelongsTo = AOwner;
			if ((FJournalEntryItBelongsTo as SieModelJournalEntryUnit.TJournalEntry).LedgerEntryCollection.Count == 0) {
				FOrderNumberWithinJournalEntry = 0;
			}
			else {
				FOrderNumberWithinJournalEntry = checked((FJournalEntryItBelongsTo as SieModelJournalEntryUnit.TJournalEntry).LedgerEntryCollection[(FJournalEntryItBelongsTo as SieModelJournalEntryUnit.TJournalEntry).LedgerEntryCollection.Count - 1].FOrderNumberWithinJournalEntry + 1);
			}
		}
		/// <summary>
		/// Compares the amount's sign with the requested side. With ADebited true, an amount of 250
		/// answers true and -250 answers false; with ADebited false the answers swap. A zero amount
		/// answers false for both sides.
		/// </summary>
		public bool IsDebited(bool ADebited) {
			bool Result;
			if ((ADebited && Amount > (Currency)0) || (!ADebited && Amount < (Currency)0)) {
				Result = true;
			}
			else {
				Result = false;
			}
			return Result;
		}
		[System.ComponentModel.Browsable(false)]
		public bool Normal {
			get {
				return GetNormal();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Added {
			get {
				return GetAdded();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public object JournalEntryItBelongsTo {
			get {
				return FJournalEntryItBelongsTo;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public string UniqueId {
			get {
				return FUniqueId;
			}
			set {
				FUniqueId = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public int UniqueId2 {
			get {
				return FUniqueId2;
			}
			set {
				FUniqueId2 = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public int OrderNumberWithinJournalEntry {
			get {
				return FOrderNumberWithinJournalEntry;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public string AccountId {
			get {
				return FAccountId;
			}
			set {
				FAccountId = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public int IntAccountId {
			get {
				return GetIntAccountId();
			}
			set {
				SetIntAccountId(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public string Text {
			get {
				return FText;
			}
			set {
				FText = value;
			}
		}
		[Borland.Delphi.TDate()]
		[System.ComponentModel.Browsable(true)]
		public TDateTime Date {
			[return: Borland.Delphi.TDate()]
			get {
				return FDate;
			}
			[param: Borland.Delphi.TDate()]
			set {
				FDate = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Currency Amount {
			get {
				return FAmount;
			}
			set {
				FAmount = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Currency Quantity {
			get {
				return FQuantity;
			}
			set {
				FQuantity = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public string Signature {
			get {
				return FSignature;
			}
			set {
				FSignature = value;
			}
		}
		/// <summary>
		/// Writes are filtered by SetStatus, so assigning a status can leave the value unchanged;
		/// read it back to see whether the change took effect.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TLedgerEntryStatus Status {
			get {
				return FStatus;
			}
			set {
				SetStatus(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public string ExtendedComment {
			get {
				return FExtendedComment;
			}
			set {
				FExtendedComment = value;
			}
		}
		/// <summary>
		/// The Name and Tag members and the component lifecycle methods below hold no state here
		/// and pass this instance to TComponentHelper.
		/// </summary>
		[return: Borland.Vcl.TComponentName()]
		protected internal string GetName() {
			return TComponentHelper.GetName(this);
		}
		[System.Runtime.CompilerServices.SpecialName]
		[return: Borland.Vcl.TComponentName()]
		public string get_Name() {
			return GetName();
		}
		protected internal virtual void SetName([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName()] string NewName) {
			TComponentHelper.SetName(this, NewName);
		}
		/// <summary>
		/// Each explicit interface member forwards to the protected virtual method of the same
		/// name, so a subclass override is reached through either the interface or the class.
		/// </summary>
		void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName) {
			this.SetName(NewName);
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Name([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName()] string NewName) {
			SetName(NewName);
		}
		public bool stored_Name() {
			return TComponentHelper.stored_Name(this);
		}
		[return: Borland.Vcl.Variant()]
		protected internal object GetTag() {
			return TComponentHelper.GetTag(this);
		}
		[Borland.Vcl.Variant()]
		[System.ComponentModel.Browsable(true)]
		public object Tag {
			[return: Borland.Vcl.Variant()]
			get {
				return GetTag();
			}
			[param: Borland.Vcl.Variant()]
			set {
				SetTag(value);
			}
		}
		protected internal void SetTag([Borland.Vcl.Variant()] object Value) {
			TComponentHelper.SetTag(this, Value);
		}
		protected internal void ChangeName([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName()] string NewName) {
			TComponentHelper.ChangeName(this, NewName);
		}
		protected internal virtual void DefineProperties(TFiler Filer) {
			TComponentHelper.DefineProperties(this, Filer);
		}
		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer) {
			this.DefineProperties(Filer);
		}
		protected internal virtual void GetChildren(TGetChildProc Proc, TComponent Root) {
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		void Borland.Vcl.__n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc, TComponent Root) {
			this.GetChildren(Proc, Root);
		}
		protected internal virtual TComponent GetChildOwner() {
			return TComponentHelper.GetChildOwner(this);
		}
		TComponent Borland.Vcl.__n540d45434920155a96117943.GetChildOwner() {
			return this.GetChildOwner();
		}
		protected internal virtual TComponent GetChildParent() {
			return TComponentHelper.GetChildParent(this);
		}
		TComponent Borland.Vcl.__n540d45434920155a96117943.GetChildParent() {
			return this.GetChildParent();
		}
		protected internal virtual System.MarshalByRefObject GetOwner() {
			return TComponentHelper.GetOwner(this);
		}
		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() {
			return this.GetOwner();
		}
		protected internal TComponentSite GetSiteObject() {
			return TComponentHelper.GetSiteObject(this);
		}
		protected internal void HandleDisposed(object Sender, EventArgs Args) {
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		protected internal virtual void Loaded() {
			TComponentHelper.Loaded(this);
		}
		void Borland.Vcl.__n540d45434920155a96117943.Loaded() {
			this.Loaded();
		}
		protected internal virtual void Notification(TComponent AComponent, TOperation Operation) {
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		void Borland.Vcl.__n540d45434920155a96117943.Notification(TComponent AComponent, Borland.Vcl.TOperation Operation) {
			this.Notification(AComponent, Operation);
		}
		protected internal virtual void PaletteCreated() {
			TComponentHelper.PaletteCreated(this);
		}
		void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated() {
			this.PaletteCreated();
		}
		protected internal virtual void ReadState(TReader Reader) {
			TComponentHelper.ReadState(this, Reader);
		}
		void Borland.Vcl.__n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader) {
			this.ReadState(Reader);
		}
		protected internal void SetAncestor(bool Value) {
			TComponentHelper.SetAncestor(this, Value);
		}
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren) {
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		protected internal void SetInline(bool Value) {
			TComponentHelper.SetInline(this, Value);
		}
		protected internal void SetDesignInstance(bool Value) {
			TComponentHelper.SetDesignInstance(this, Value);
		}
		protected internal virtual void SetChildOrder(TComponent Child, int Order) {
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(TComponent Child, int Order) {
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
		protected internal virtual void ValidateRename(TComponent AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName) {
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(TComponent AComponent, string CurName, string NewName) {
			this.ValidateRename(AComponent, CurName, NewName);
		}
		protected internal virtual void ValidateContainer(TComponent AComponent) {
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(TComponent AComponent) {
			this.ValidateContainer(AComponent);
		}
		protected internal virtual void ValidateInsert(TComponent AComponent) {
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(TComponent AComponent) {
			this.ValidateInsert(AComponent);
		}
		protected internal virtual void WriteState(TWriter Writer) {
			TComponentHelper.WriteState(this, Writer);
		}
		void Borland.Vcl.__n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer) {
			this.WriteState(Writer);
		}
		public void DestroyComponents() {
			TComponentHelper.DestroyComponents(this);
		}
		public void Destroying() {
			TComponentHelper.Destroying(this);
		}
		public virtual bool ExecuteAction(TBasicAction Action) {
			return TComponentHelper.ExecuteAction(this, Action);
		}
		public TComponent FindComponent([System.Runtime.InteropServices.In] string AName) {
			return TComponentHelper.FindComponent(this, AName);
		}
		public void FreeNotification(TComponent AComponent) {
			TComponentHelper.FreeNotification(this, AComponent);
		}
		public void RemoveFreeNotification(TComponent AComponent) {
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		public TComponentEnumerator GetEnumerator() {
			return TComponentHelper.GetEnumerator(this);
		}
		public virtual TComponent GetParentComponent() {
			return TComponentHelper.GetParentComponent(this);
		}
		public virtual string GetNamePath() {
			return TComponentHelper.GetNamePath(this);
		}
		public virtual bool HasParent() {
			return TComponentHelper.HasParent(this);
		}
		public void InsertComponent(TComponent AComponent) {
			TComponentHelper.InsertComponent(this, AComponent);
		}
		public void RemoveComponent(TComponent AComponent) {
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		public virtual void SetParentComponent(TComponent Value) {
			TComponentHelper.SetParentComponent(this, Value);
		}
		public void SetSubComponent(bool IsSubComponent) {
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		public virtual bool UpdateAction(TBasicAction Action) {
			return TComponentHelper.UpdateAction(this, Action);
		}
		public bool IsImplementorOf([System.Runtime.InteropServices.In][Borland.Delphi.IInterface()] object I) {
			return TComponentHelper.IsImplementorOf(this, I);
		}
		public bool ReferenceInterface([System.Runtime.InteropServices.In][Borland.Delphi.IInterface()] object I, TOperation Operation) {
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		/// <summary>
		/// These two static helpers act on whatever component is passed in, not on this entry.
		/// </summary>
		public static void ChangeComponentName(TComponent Instance, [System.Runtime.InteropServices.In] string NewName) {
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		public static void SetComponentParent(TComponent Instance, TComponent Parent) {
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		/// <summary>
		/// AssignTo and Assign go to TPersistentHelper rather than TComponentHelper.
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
		/// Free and the class-information members forward to TObjectHelper; the static ones take a
		/// NestedType as Self in place of an instance.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasType(typeof(TClass))]
		public TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethod(4U)]
		public static string ClassName(TLedgerEntry.NestedType Self) {
			return TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethod(4U)]
		public static bool ClassNameIs(TLedgerEntry.NestedType Self, [System.Runtime.InteropServices.In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethod(4U)]
		[return: Borland.Delphi.TAliasType(typeof(TClass))]
		public static TClass ClassParent(TLedgerEntry.NestedType Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethod(4U)]
		public static Type ClassInfo(TLedgerEntry.NestedType Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethod(4U)]
		public static bool InheritsFrom(TLedgerEntry.NestedType Self, TClass AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethod(4U)]
		public static System.Reflection.MemberInfo MethodAddress(TLedgerEntry.NestedType Self, [System.Runtime.InteropServices.In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethod(4U)]
		public static string MethodName(TLedgerEntry.NestedType Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the unit class's static constructor before TLedgerEntry is first used, so
		/// unit-level setup comes before any entry exists.
		/// </summary>
		static TLedgerEntry() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelLedgerEntryUnit.Units.SieModelLedgerEntryUnit).TypeHandle);
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class NestedType : TClass {
			/// <summary>
			/// Assigns jp a new instance, then runs TLedgerEntry's static constructor, which in
			/// turn runs the unit's, so the whole chain finishes before NestedType members are
			/// used.
			/// </summary>
			static NestedType() {
				jp = new TLedgerEntry.NestedType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLedgerEntry).TypeHandle);
			}
			public NestedType() {
				// Points this class reference at TLedgerEntry by storing that type's handle.
				FInstanceTypeHandle = typeof(TLedgerEntry).TypeHandle;
			}
			/// <summary>
			/// Virtual factory methods that call the matching TLedgerEntry constructors; the second
			/// passes ACreationType on, defaulting to ctNone.
			/// </summary>
			public virtual object CreateLedgerEntry(TComponent AOwner) {
				return new TLedgerEntry(AOwner);
			}
			public virtual object CreateLedgerEntryWithUniqueId(TComponent AOwner, int AUniqueId2, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TLedgerEntry.ct.ctNone)] TLedgerEntry.ct ACreationType) {
				return new TLedgerEntry(AOwner, AUniqueId2, ACreationType);
			}
			/// <summary>
			/// Forwards registry updates to TComponentHelper with this class reference as the
			/// subject.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In] string ClassID, [System.Runtime.InteropServices.In] string ProgID) {
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
	}
}
