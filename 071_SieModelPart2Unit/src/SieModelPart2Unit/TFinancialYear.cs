/*
 * Represents one financial year of a SIE model as a component that owns seven collections:
 * journals, opening balances, closing balances, period balances, object opening balances, object
 * closing balances and result accounts. Both constructors create every collection with the year as
 * its owner, and Dispose frees them. The Add methods build one entry, give most entries an id
 * issued by the owning TSieModel, and append the entry to the matching collection. The Exist
 * methods fill a temporary probe object with only an id, search a collection with it, and free the
 * probe. Most remaining members just pass `this` to the Borland VCL helper classes, which gives a
 * .NET Component the VCL component, persistent and object behaviour.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace SieModelPart2Unit
{
	public partial class TFinancialYear    : System.ComponentModel.Component, IDisposable
	{
		/// <summary>
		/// Runs the standard component property definition first, then passes the filer to six of
		/// the collections, each under its own property name, through DefineAsProperty.
		/// ResultAccountCollection is not passed here.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler AFiler) 
		{
			Borland.Vcl.TComponentHelper.DefineProperties(this, AFiler);
			JournalCollection.DefineAsProperty("JournalCollection",AFiler);
			OpeningBalanceCollection.DefineAsProperty("OpeningBalanceCollection",AFiler);
			ClosingBalanceCollection.DefineAsProperty("ClosingBalanceCollection",AFiler);
			BalanceCollection.DefineAsProperty("BalanceCollection",AFiler);
			ObjectOpeningBalanceCollection.DefineAsProperty("ObjectOpeningBalanceCollection",AFiler);
			ObjectClosingBalanceCollection.DefineAsProperty("ObjectClosingBalanceCollection",AFiler);
		}

		/// <summary>
		/// The owner is cast straight to TSieModel, so a non-null owner of any other type throws
		/// InvalidCastException, and a null owner leaves the model link null. The component helper
		/// is given null rather than AOwner, so the link to the model lives only in
		/// FSieModelItBelongsTo. Every collection gets this year as its owner.
		/// </summary>
		public TFinancialYear(System.ComponentModel.Component AOwner) 
		{
			Borland.Vcl.TComponentHelper.Create(this, null);
			FSieModelItBelongsTo = (SieModelUnit.TSieModel)AOwner;
			FJournalCollection = new TJournalCollection(this);
			FOpeningBalanceCollection = new TOpeningBalanceCollection(this);
			FClosingBalanceCollection = new TClosingBalanceCollection(this);
			FBalanceCollection = new TBalanceCollection(this);
			FObjectClosingBalanceCollection = new TObjectClosingBalanceCollection(this);
			FObjectOpeningBalanceCollection = new TObjectOpeningBalanceCollection(this);
			FResultAccountCollection = new TResultAccountCollection(this);
		}

		/// <summary>
		/// Sets up the year the same way as the one-argument constructor and also stores the given
		/// id in FUniqueId2. The id is assigned before the collections are built, so it is already
		/// in place when they receive this year as owner.
		/// </summary>
		public TFinancialYear(System.ComponentModel.Component AOwner, Int32 AUniqueId2, TsTypeOfUniqueId ATypeOfUniqueId = TsTypeOfUniqueId.tiNotYetAssigned) 
		{
			Borland.Vcl.TComponentHelper.Create(this, null);
			FUniqueId2 = AUniqueId2;
			FSieModelItBelongsTo = (SieModelUnit.TSieModel)AOwner;
			FJournalCollection = new TJournalCollection(this);
			FOpeningBalanceCollection = new TOpeningBalanceCollection(this);
			FClosingBalanceCollection = new TClosingBalanceCollection(this);
			FBalanceCollection = new TBalanceCollection(this);
			FObjectClosingBalanceCollection = new TObjectClosingBalanceCollection(this);
			FObjectOpeningBalanceCollection = new TObjectOpeningBalanceCollection(this);
			FResultAccountCollection = new TResultAccountCollection(this);
		}


		/// <summary>
		/// Disposed_ makes a second call do nothing. Each collection is freed before base.Dispose
		/// runs, and the flag is set only after both steps. If a Free call throws, the flag stays
		/// false and a later call will try again.
		/// </summary>
		public virtual void Dispose() 
		{
			if (!Disposed_) 
			{
				FResultAccountCollection.Free();
				FObjectClosingBalanceCollection.Free();
				FObjectOpeningBalanceCollection.Free();
				FBalanceCollection.Free();
				FOpeningBalanceCollection.Free();
				FClosingBalanceCollection.Free();
				FJournalCollection.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Takes the id from the owning model, so SieModelItBelongsTo must be a TSieModel.
		/// Otherwise the `as` cast yields null and the call throws NullReferenceException. Only
		/// JournalId is set here. The journal is returned so the caller can go on to fill it.
		/// </summary>
		public TJournal AddJournal(String AJournalId, String AJournalName) 
		{
			TJournal AJournal;

			AJournal = new TJournal(this,(SieModelItBelongsTo as SieModelUnit.TSieModel).GetNewJournalUniqueId2());
			AJournal.JournalId = AJournalId;
			JournalCollection.Add(AJournal);
			return AJournal;
		}

		/// <summary>
		/// Unlike the other Add methods, this one uses the parameterless constructor and draws no
		/// id from the model. Only the account, amount and quantity are set, and nothing is
		/// returned.
		/// </summary>
		public void AddResultAccount(String AAccountId, Currency AAmount, Currency AQuantity, String AUnitOfMeasure) 
		{
			TResultAccount AResultAccount;

			AResultAccount = new TResultAccount();
			AResultAccount.AccountId = AAccountId;
			AResultAccount.Amount = AAmount;
			AResultAccount.Quantity = AQuantity;
			ResultAccountCollection.Add(AResultAccount);
		}

		/// <summary>
		/// Each call takes a fresh opening-balance id from the model. The model needs no lookup
		/// here, so adding the same account twice simply stores two entries.
		/// </summary>
		public void AddOpeningBalance(String AAccountId, Currency AAmount, Currency AQuantity, String AUnitOfMeasure) 
		{
			TOpeningBalance AOpeningBalance;

			AOpeningBalance = new TOpeningBalance((SieModelItBelongsTo as SieModelUnit.TSieModel).GetNewOpeningBalanceUniqueId2());
			AOpeningBalance.AccountId = AAccountId;
			AOpeningBalance.Amount = AAmount;
			AOpeningBalance.Quantity = AQuantity;
			OpeningBalanceCollection.Add(AOpeningBalance);
		}

		/// <summary>
		/// Mirrors AddOpeningBalance. The id comes from the model's closing-balance counter and the
		/// entry goes into ClosingBalanceCollection.
		/// </summary>
		public void AddClosingBalance(String AAccountId, Currency AAmount, Currency AQuantity, String AUnitOfMeasure) 
		{
			TClosingBalance AClosingBalance;

			AClosingBalance = new TClosingBalance((SieModelItBelongsTo as SieModelUnit.TSieModel).GetNewClosingBalanceUniqueId2());
			AClosingBalance.AccountId = AAccountId;
			AClosingBalance.Amount = AAmount;
			AClosingBalance.Quantity = AQuantity;
			ClosingBalanceCollection.Add(AClosingBalance);
		}

		/// <summary>
		/// Same pattern as the other balance adders, plus the period string. The new balance is
		/// returned so the caller can set further fields.
		/// </summary>
		public TBalance AddBalance(String AAccountId, Currency AAmount, Currency AQuantity, String APeriod) 
		{
			TBalance ABalance;

			ABalance = new TBalance((SieModelItBelongsTo as SieModelUnit.TSieModel).GetNewBalanceUniqueId2());
			ABalance.AccountId = AAccountId;
			ABalance.Amount = AAmount;
			ABalance.Quantity = AQuantity;
			ABalance.Period = APeriod;
			BalanceCollection.Add(ABalance);
			return ABalance;
		}

		/// <summary>
		/// The id comes from the model's object-opening-balance sequence. The entry is appended to
		/// ObjectOpeningBalanceCollection and returned.
		/// </summary>
		public TObjectOpeningBalance AddObjectOpeningBalance(String AAccountId, Currency AAmount, Currency AQuantity, String AUnitOfMeasure) 
		{
			TObjectOpeningBalance AObjectOpeningBalance;

			AObjectOpeningBalance = new TObjectOpeningBalance((SieModelItBelongsTo as SieModelUnit.TSieModel).GetNewObjectOpeningBalanceUniqueId2());
			AObjectOpeningBalance.AccountId = AAccountId;
			AObjectOpeningBalance.Amount = AAmount;
			AObjectOpeningBalance.Quantity = AQuantity;
			ObjectOpeningBalanceCollection.Add(AObjectOpeningBalance);
			return AObjectOpeningBalance;
		}

		/// <summary>
		/// Counterpart of AddObjectOpeningBalance. It uses the model's object-closing-balance
		/// sequence and ObjectClosingBalanceCollection.
		/// </summary>
		public TObjectClosingBalance AddObjectClosingBalance(String AAccountId, Currency AAmount, Currency AQuantity, String AUnitOfMeasure) 
		{
			TObjectClosingBalance AObjectClosingBalance;

			AObjectClosingBalance = new TObjectClosingBalance((SieModelItBelongsTo as SieModelUnit.TSieModel).GetNewObjectClosingBalanceUniqueId2());
			AObjectClosingBalance.AccountId = AAccountId;
			AObjectClosingBalance.Amount = AAmount;
			AObjectClosingBalance.Quantity = AQuantity;
			ObjectClosingBalanceCollection.Add(AObjectClosingBalance);
			return AObjectClosingBalance;
		}

		/// <summary>
		/// Searches every journal and every journal entry for a ledger entry with the given id. The
		/// probe is a TLedgerEntry that holds only UniqueId2, so whether two entries match depends
		/// on how Search compares items. The position written to `index` is not used.
		/// </summary>
		public Boolean ExistLedgerEntryByUniqueId(Int32 AUniqueId2) 
		{
			Boolean by= false;
			Int32 index=0;
			Int32 jJournal,hJournal;
			TJournal AJournal;
			SieModelLedgerEntryUnit.TLedgerEntry ALedgerEntry;
			Int32 jJournalEntry,hJournalEntry;
			// The probe has no owner, and the finally block frees it even if a Search call throws.
			ALedgerEntry = new SieModelLedgerEntryUnit.TLedgerEntry(null);
			try 
			{

				ALedgerEntry.UniqueId2 = AUniqueId2;
				// With no journals, hJournal is -1, so the loop never runs and the method returns
				// false. The same goes for a journal with no entries.
				hJournal = JournalCollection.Count - 1;
				// The `!by` test is what ends the outer loop. For example, if journal 0, entry 1
				// matches, the break leaves the inner loop, jJournal becomes 1, `!by` is false,
				// and no more journals are scanned.
				for (jJournal = 0; jJournal <= hJournal && !by; jJournal++) 
				{
					AJournal = JournalCollection[jJournal];
					hJournalEntry = AJournal.JournalEntryCollection.Count - 1;
					for (jJournalEntry = 0; jJournalEntry <= hJournalEntry; jJournalEntry++) 
					{
						if (AJournal.JournalEntryCollection[jJournalEntry].LedgerEntryCollection.Search(ALedgerEntry, ref index)) 
						{
							by = true;
							break;
						}
					}
				}

			}
			finally 
			{
				ALedgerEntry.Free();
			}

			return by;
		}

		/// <summary>
		/// Builds a TBalance with no owner as a probe, sets only its id, and asks
		/// BalanceCollection.Search whether a matching item exists. The probe is freed whatever the
		/// outcome.
		/// </summary>
		public Boolean ExistBalanceByUniqueId(Int32 AUniqueId2) 
		{
			Boolean by= false;
			TBalance ABalance;
			Int32 index=0;
			ABalance = new TBalance(null);

			try 
			{
				ABalance.UniqueId2 = AUniqueId2;
				if (BalanceCollection.Search(ABalance, ref index)) 
				{
					by = true;
				}
			}
			finally 
			{
				ABalance.Free();
			}

			return by;
		}

		/// <summary>
		/// Same probe-and-search pattern as ExistBalanceByUniqueId, run against
		/// ObjectOpeningBalanceCollection.
		/// </summary>
		public Boolean ExistObjectOpeningBalanceByUniqueId(Int32 AUniqueId2) 
		{
			Boolean by= false;
			TObjectOpeningBalance AObjectOpeningBalance;
			Int32 index=0;
			AObjectOpeningBalance = new TObjectOpeningBalance(null);

			try 
			{
				AObjectOpeningBalance.UniqueId2 = AUniqueId2;
				if (ObjectOpeningBalanceCollection.Search(AObjectOpeningBalance, ref index)) 
				{
					by = true;
				}
			}
			finally 
			{
				AObjectOpeningBalance.Free();
			}

			return by;
		}

		/// <summary>
		/// Same probe-and-search pattern, run against ObjectClosingBalanceCollection.
		/// </summary>
		public Boolean ExistObjectClosingBalanceByUniqueId(Int32 AUniqueId2) 
		{
			Boolean by= false;
			TObjectClosingBalance AObjectClosingBalance;
			Int32 index=0;
			AObjectClosingBalance = new TObjectClosingBalance(null);

			try 
			{
				AObjectClosingBalance.UniqueId2 = AUniqueId2;
				if (ObjectClosingBalanceCollection.Search(AObjectClosingBalance, ref index)) 
				{
					by = true;
				}
			}
			finally 
			{
				AObjectClosingBalance.Free();
			}

			return by;
		}

		/// <summary>
		/// The collection properties are read-only and hidden from the property browser. Their
		/// fields are set in both constructors, so callers always get the same instance for the
		/// life of the year.
		/// </summary>
		[Browsable(false)]
		public TJournalCollection JournalCollection
		{
			get
			{
				return FJournalCollection;
			}
		}

		[Browsable(false)]
		public TOpeningBalanceCollection OpeningBalanceCollection
		{
			get
			{
				return FOpeningBalanceCollection;
			}
		}

		[Browsable(false)]
		public TClosingBalanceCollection ClosingBalanceCollection
		{
			get
			{
				return FClosingBalanceCollection;
			}
		}

		[Browsable(false)]
		public TBalanceCollection BalanceCollection
		{
			get
			{
				return FBalanceCollection;
			}
		}

		[Browsable(false)]
		public TObjectOpeningBalanceCollection ObjectOpeningBalanceCollection
		{
			get
			{
				return FObjectOpeningBalanceCollection;
			}
		}

		[Browsable(false)]
		public TObjectClosingBalanceCollection ObjectClosingBalanceCollection
		{
			get
			{
				return FObjectClosingBalanceCollection;
			}
		}

		[Browsable(false)]
		public TResultAccountCollection ResultAccountCollection
		{
			get
			{
				return FResultAccountCollection;
			}
		}

		/// <summary>
		/// Typed as Object, so the setter accepts anything. The Add methods reach the model with an
		/// `as` cast, however, and fail unless this holds a TSieModel.
		/// </summary>
		[Browsable(false)]
		public Object SieModelItBelongsTo
		{
			get
			{
				return FSieModelItBelongsTo;
			}
			set
			{
				FSieModelItBelongsTo = value;
			}
		}

		/// <summary>
		/// A string id kept apart from UniqueId2. Nothing in this class derives either one from the
		/// other.
		/// </summary>
		[Browsable(true)]
		public String UniqueId
		{
			get
			{
				return FUniqueId;
			}
			set
			{
				FUniqueId = value;
			}
		}

		/// <summary>
		/// The numeric id, set by the second constructor or through this setter.
		/// </summary>
		[Browsable(true)]
		public Int32 UniqueId2
		{
			get
			{
				return FUniqueId2;
			}
			set
			{
				FUniqueId2 = value;
			}
		}

		/// <summary>
		/// Stores the closed state as a TFinancialYearClosed value. This class never checks it, so
		/// the Add methods still work on a closed year.
		/// </summary>
		[Browsable(true)]
		public TFinancialYearClosed Closed
		{
			get
			{
				return FClosed;
			}
			set
			{
				FClosed = value;
			}
		}

		[Browsable(true)]
		public Int32 YearAlias
		{
			get
			{
				return FYearAlias;
			}
			set
			{
				FYearAlias = value;
			}
		}

		/// <summary>
		/// A plain stored TDateTime. Nothing here checks that it falls on or before EndDate.
		/// </summary>
		[TDate()]
		[Browsable(true)]
		public TDateTime BeginningDate
		{
			[return: TDate()]
			get
			{
				return FBeginningDate;
			}
			[param: TDate()]
			set
			{
				FBeginningDate = value;
			}
		}

		[TDate()]
		[Browsable(true)]
		public TDateTime EndDate
		{
			[return: TDate()]
			get
			{
				return FEndDate;
			}
			[param: TDate()]
			set
			{
				FEndDate = value;
			}
		}
		/// <summary>
		/// Explicit get_/set_ accessor methods that route Name through GetName and SetName, which
		/// in turn call the component helper.
		/// </summary>
		[return: Borland.Vcl.TComponentName()]
		public string get_Name()
		{
			return this.GetName();
		}
		public void set_Name([Borland.Vcl.TComponentName()] string NewName)
		{
			this.SetName(NewName);
		}

		/// <summary>
		/// Tag is stored and read through the component helper rather than a field of this class.
		/// </summary>
		[Borland.Vcl.Variant()]
		[Browsable(true)]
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

		/// <summary>
		/// This method and the similar ones below pass `this` to the matching TComponentHelper
		/// routine. Any override of a virtual one replaces what the helper does unless it calls the
		/// helper too.
		/// </summary>
		[return: TComponentName()]
		protected internal string GetName() 
		{
			return Borland.Vcl.TComponentHelper.GetName(this);
		}

		protected internal virtual void SetName([TComponentName()] string NewName) 
		{
			Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}

		public bool stored_Name() 
		{
			return Borland.Vcl.TComponentHelper.stored_Name(this);
		}

		[return: Borland.Vcl.Variant()]
		protected internal object GetTag() 
		{
			return Borland.Vcl.TComponentHelper.GetTag(this);
		}

		protected internal void SetTag([Borland.Vcl.Variant()] object Value) 
		{
			Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([TComponentName()] string NewName) 
		{
			Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}

		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) 
		{
			Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}

		protected internal virtual System.ComponentModel.Component GetChildOwner() 
		{
			return Borland.Vcl.TComponentHelper.GetChildOwner(this);
		}

		protected internal virtual System.ComponentModel.Component GetChildParent() 
		{
			return Borland.Vcl.TComponentHelper.GetChildParent(this);
		}

		protected internal virtual System.MarshalByRefObject GetOwner() 
		{
			return Borland.Vcl.TComponentHelper.GetOwner(this);
		}

		protected internal Borland.Vcl.TComponentSite GetSiteObject() 
		{
			return Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}

		protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args) 
		{
			Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		/// <summary>
		/// Hands post-load processing to the component helper. This class adds no fix-up of its own
		/// collections here.
		/// </summary>
		protected internal virtual void Loaded() 
		{
			Borland.Vcl.TComponentHelper.Loaded(this);
		}

		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) 
		{
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
		}

		protected internal virtual void PaletteCreated() 
		{
			Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}

		/// <summary>
		/// State reading and writing, along with DefineProperties above, go through the helper. The
		/// collections join in only through what DefineProperties registers.
		/// </summary>
		protected internal virtual void ReadState(Borland.Vcl.TReader Reader) 
		{
			Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}

		protected internal void SetAncestor(Boolean Value) 
		{
			Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}

		protected internal  void SetDesigning(Boolean Value, bool SetChildren = true) 
		{
			Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		protected internal void SetInline(Boolean Value) 
		{
			Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}

		protected internal void SetDesignInstance(bool Value) 
		{
			Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}

		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, Int32 Order) 
		{
			Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}

		protected internal virtual void Updating() 
		{
			Borland.Vcl.TComponentHelper.Updating(this);
		}

		protected internal virtual void Updated() 
		{
			Borland.Vcl.TComponentHelper.Updated(this);
		}

		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) 
		{
			Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) 
		{
			Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}

		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) 
		{
			Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}

		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer) 
		{
			Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}

		/// <summary>
		/// Asks the helper to destroy the components this year owns. This is separate from Dispose,
		/// which frees the seven collections directly.
		/// </summary>
		public void DestroyComponents() 
		{
			Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}

		public void Destroying() 
		{
			Borland.Vcl.TComponentHelper.Destroying(this);
		}

		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action) 
		{
			return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
		}

		/// <summary>
		/// Looks up an owned component by name through the helper.
		/// </summary>
		public System.ComponentModel.Component FindComponent(String AName) 
		{
			return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
		}

		public void FreeNotification(System.ComponentModel.Component AComponent) 
		{
			Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}

		public void RemoveFreeNotification(System.ComponentModel.Component AComponent) 
		{
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		/// <summary>
		/// Returns the helper's enumerator, which lets `foreach` walk this component.
		/// </summary>
		public Borland.Vcl.TComponentEnumerator GetEnumerator() 
		{
			return Borland.Vcl.TComponentHelper.GetEnumerator(this);
		}

		public virtual System.ComponentModel.Component GetParentComponent() 
		{
			return Borland.Vcl.TComponentHelper.GetParentComponent(this);
		}

		public virtual String GetNamePath() 
		{
			return Borland.Vcl.TComponentHelper.GetNamePath(this);
		}

		public virtual  System.Boolean HasParent() 
		{
			return Borland.Vcl.TComponentHelper.HasParent(this);
		}

		public void InsertComponent(System.ComponentModel.Component AComponent) 
		{
			Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}

		public void RemoveComponent(System.ComponentModel.Component AComponent) 
		{
			Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}

		public virtual void SetParentComponent(System.ComponentModel.Component Value) 
		{
			Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}

		public void SetSubComponent(bool IsSubComponent) 
		{
			Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action) 
		{
			return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
		}

		public bool IsImplementorOf(object I) 
		{
			return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
		}

		public bool ReferenceInterface(object I, Borland.Vcl.TOperation Operation) 
		{
			return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		/// <summary>
		/// These static forms take the target component as a parameter instead of using `this`.
		/// </summary>
		static public void ChangeComponentName(System.ComponentModel.Component Instance, System.String NewName) 
		{
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance,NewName);
		}

		static public void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) 
		{
			Borland.Vcl.TComponentHelper.SetComponentParent(Instance,Parent);
		}

		/// <summary>
		/// Assign and AssignTo use the persistent-object helper. No fields of TFinancialYear are
		/// copied by code in this class.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest) 
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}

		public virtual void Assign(System.MarshalByRefObject Source) 
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}

		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() 
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// Free is how the balance and ledger probes above are released. It delegates to
		/// TObjectHelper rather than calling Dispose directly.
		/// </summary>
		public void Free() 
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		public TClass ClassType() 
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// A metaclass for TFinancialYear. It records the type handle so that code holding a TClass
		/// can create years through the Create overloads without naming the type.
		/// </summary>
		public class TFinancialYearClass        : TClass
		{
			public TFinancialYearClass() 
			{
				FInstanceTypeHandle = typeof(TFinancialYear).TypeHandle;
			}

			public virtual System.Object Create(System.ComponentModel.Component AOwner) 
			{
				return new TFinancialYear(AOwner);
			}

			/// <summary>
			/// Passes all three arguments on to the matching instance constructor.
			/// </summary>
			public virtual System.Object Create(System.ComponentModel.Component AOwner, System.Int32 AUniqueId2, TsTypeOfUniqueId ATypeOfUniqueId = TsTypeOfUniqueId.tiNotYetAssigned) 
			{
				return new TFinancialYear(AOwner, AUniqueId2, ATypeOfUniqueId);
			}

			protected internal virtual void UpdateRegistry(Boolean Register, String ClassID, String ProgID) 
			{
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}

		/// <summary>
		/// These class-level queries take the metaclass as Self and pass it to TObjectHelper, so
		/// they describe the type rather than one instance.
		/// </summary>
		public static string ClassName(TFinancialYear.TFinancialYearClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(TFinancialYear.TFinancialYearClass Self, string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		public static TClass ClassParent(TFinancialYear.TFinancialYearClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		public static System.Type ClassInfo(TFinancialYear.TFinancialYearClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(TFinancialYear.TFinancialYearClass Self, TClass AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static System.Reflection.MemberInfo MethodAddress(TFinancialYear.TFinancialYearClass Self, string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(TFinancialYear.TFinancialYearClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		/// <summary>
		/// Looks up a field by name through TObjectHelper on this instance.
		/// </summary>
		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		/// <summary>
		/// Passes the message by reference to TObjectHelper.Dispatch, so any change the handler
		/// makes to Message reaches the caller.
		/// </summary>
		public void Dispatch(ref object Message) 
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

		}
		}
}
