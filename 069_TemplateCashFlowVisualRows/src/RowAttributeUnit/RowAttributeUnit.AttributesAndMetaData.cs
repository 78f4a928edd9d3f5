/*
 * Defines the shared base behaviour for row attributes and their meta data, plus a list that owns
 * meta data entries keyed by id. An attribute reaches its surroundings only through a notifier
 * callback: GetRowManager and GetDataRow send a command and read back whatever the callback writes
 * into the by-ref Data slot. When the list reads XML, it asks the attribute factory for a matching
 * attribute and briefly gives it a notifier that forwards row-manager requests to the list's own
 * OnNotify handler. It then stores the meta data the attribute produced, or a raw-XML placeholder
 * when the factory returns nothing. OnNotify must be set before entries are added, because
 * AddMetaData hands each entry the handler current at that moment.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace RowAttributeUnit
{
	/// <summary>
	/// Abstract base for row attributes. Subclasses must supply the id, the equality string,
	/// copying, comparison and XML read/write. Every other member defaults to doing nothing or to
	/// an empty, zero or permissive result, so a subclass overrides only what it uses.
	/// </summary>
	[TUnitName("RowAttributeUnit")]
	public abstract class TCustomRowAttribute:IRowAttribute
	{
		#region Fields
		/// <summary>
		/// Set only through SetNotifier. While it is null, DoNotify returns 0 and leaves Data
		/// untouched, so GetRowManager and GetDataRow return null.
		/// </summary>
		protected internal TRowAttributeNotifier FNotifier;
		/// <summary>
		/// Holds the current kind. The constructor and the Kind property write it without the
		/// option check that SetKind performs.
		/// </summary>
		protected internal AccountRowManagerTypes.TRowAttributeKind FKind;
		#endregion

		#region Methods

		public abstract string GetId();

		public abstract string GetEqualString();

		public abstract IRowAttribute CreateCopy();

		public abstract bool Equal(IRowAttribute CompareInfo);

		public abstract void ReadData(AccountRowManagerXml.IXMLRowAttributeType XMLNode);

		public abstract void WriteData(AccountRowManagerXml.IXMLRowAttributeType XMLNode, [In] AccountRowManagerTypes.TDataRowManagerStates State);

		/// <summary>
		/// Passes a throwaway null by reference. Anything the callback writes back is discarded,
		/// and only its integer result reaches the caller.
		/// </summary>
		protected internal int DoNotify(TRowAttributeCommand Command)
		{
			object data = null;
			return this.DoNotify(Command, ref data);
		}

		/// <summary>
		/// Returns the callback's integer result, or 0 when no notifier is set. Data is changed
		/// only if the callback writes to it.
		/// </summary>
		protected internal int DoNotify(TRowAttributeCommand Command, ref object Data)
		{
			int result = 0;
			if (this.FNotifier != null)
				result = this.FNotifier(this, Command, ref Data);
			return result;
		}

		/// <summary>
		/// The kind is stored as given, even if GetOptions would not allow it.
		/// </summary>
		public TCustomRowAttribute(AccountRowManagerTypes.TRowAttributeKind aKind) { this.FKind = aKind; }

		public virtual void AccountAdded(AccountRowManagerTypes.TBaseRowAccount aRowAccount, AccountRowManagerTypes.TBaseRowAccountList aRowAccountList) { }

		/// <summary>
		/// By default every account is accepted, whatever the adjust values or row manager.
		/// </summary>
		public virtual bool CheckAccount([In] AccountRowManagerTypes.TBaseRowAccount Account, AccountRowManagerTypes.TARMValues AdjustValues, object RowManager)
		{
			return true;
		}

		public virtual void CheckAccountCaption([In] AccountRowManagerTypes.TBaseRowAccount Account, ref string Caption, object RowManager) { }

		public virtual string GetAccountId()
		{
			return "";
		}

		public virtual string GetDescription()
		{
			return "";
		}

		public object GetInstance() { return this; }

		/// <summary>
		/// The default is the enum's zero value, meaning no option flags are set.
		/// </summary>
		public virtual TRowAttributeOptions GetOptions() { return default(TRowAttributeOptions); }

		public virtual TRowAttributeVisualOptions GetVisualOptions() { return TRowAttributeVisualOptions.ravoAlignLeft; }

		public AccountRowManagerTypes.TRowAttributeKind GetKind() { return FKind; }

		/// <summary>
		/// Accepts a kind only if GetOptions carries the matching flag. For example, if a subclass
		/// returns only raoRow, then rakRow passes and rakSum is rejected. rakUnknown is always
		/// accepted.
		/// </summary>
		public virtual void SetKind([In] AccountRowManagerTypes.TRowAttributeKind Value)
		{
			bool invalid = false;
			switch (Value)
			{
				case AccountRowManagerTypes.TRowAttributeKind.rakUnknown:
					break;
				case AccountRowManagerTypes.TRowAttributeKind.rakRow:
					// With the base GetOptions returning no flags, each of these tests fails, so
					// only a subclass that overrides GetOptions can take row, interval, account or
					// sum kinds.
					invalid = !((this.GetOptions() & TRowAttributeOptions.raoRow) != 0);
					break;
				case AccountRowManagerTypes.TRowAttributeKind.rakInterval:
					invalid = !((this.GetOptions() & TRowAttributeOptions.raoInterval) != 0);
					break;
				case AccountRowManagerTypes.TRowAttributeKind.rakAccount:
					invalid = !((this.GetOptions() & TRowAttributeOptions.raoAccount) != 0);
					break;
				case AccountRowManagerTypes.TRowAttributeKind.rakSum:
					invalid = !((this.GetOptions() & TRowAttributeOptions.raoSum) != 0);
					break;
				// Any value outside the five listed kinds is rejected.
				default:
					invalid = true;
					break;
			}
			// The exception is thrown before FKind is assigned, so a rejected kind leaves the
			// previous value in place. The message carries the kind's numeric value and the
			// runtime class name.
			if (invalid)
				throw new Exception("TCustomRowAttribute.SetKind: Invalid kind for (" + SysUtils.IntToStr((sbyte)(byte)Value) + ") this attribute \"" + ClassName(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as MetaTCustomRowAttribute) + "\".");
			FKind = Value;
		}

		/// <summary>
		/// Adds exactly one line. Because GetDescription returns an empty string by default, the
		/// line then starts with the colon.
		/// </summary>
		public virtual void GetDifferenceAsText(TStringList Difference, [In] IRowAttribute DiffAttr)
		{
			Difference.Add(this.GetDescription() + ":No difference log implemented");
		}

		public virtual void RebuildRow(RowUnit.TRow aRow, TRowAttributeRebuildState aState, ref int aAccountItemPos) { }

		public virtual void UpdateAttributeObservers(object Sender, [In] string AttributeId, [In] AccountRowManagerTypes.TValueChangedNotification Observer, [In] AccountRowManagerTypes.TARMValues OldValues, [In] AccountRowManagerTypes.TARMValues NewValues) { }

		public virtual void SeekErrors(object Sender, AccountRowManagerTypes.TARMTimePoint TimePoint) { }

		public void SetNotifier(TRowAttributeNotifier aNotifier)
		{
			FNotifier = aNotifier;
		}

		public virtual void Valid(TValidManager ValidManager) { }

		public virtual void NewFinancialYear() { }

		public virtual TRowAttributeDataKind GetDataKind() { return TRowAttributeDataKind.radkNothing; }

		/// <summary>
		/// Returns a Null variant by default, meaning the attribute has no cell value.
		/// </summary>
		[return: Variant]
		public virtual object GetValue(string aLanguage, object aRow)
		{
			return Variants.Null();
		}

		public virtual void SetValue(string aLanguage, object aRow, [Variant] object Value) { }

		public virtual TStrings GetListValues(string aLanguage) { return null; }

		public virtual int GetColumnWidth() { return 0; }

		public virtual string GetColumnCaption(string aLanguage)
		{
			return "";
		}

		public virtual void ButtonClicked(object Row) { }

		public virtual void GetRightClickMenuItems(TList List) { }

		public virtual void UpdateRightClickMenuItems(TPopupMenu PopupMenu, TList Rows, object aRowManager) { }

		public virtual TAction GetTemplateMenuAction(object aRowManager, int Counter) { return null; }

		public virtual void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, [In] AccountRowManagerTypes.TExclusionData Data) { }

		public virtual IRowAttributeMetaData NewMetaData() { return null; }

		public virtual IRowAttributeMetaData ReadMetaData(AccountRowManagerXml.IXMLAttributeMetaData aMetaData) { return null; }

		public virtual IRowAttributeSetting ReadSetting(AccountRowManagerXml.IXMLAttributeSetting aSetting) { return null; }

		public virtual void InitAfterAddNewRow() { }

		/// <summary>
		/// Asks the notifier with racGetRowManager and returns whatever the callback stored in
		/// Data. It returns null when no notifier is set or when the callback leaves Data alone.
		/// </summary>
		public object GetRowManager()
		{
			object result = null;
			this.DoNotify(TRowAttributeCommand.racGetRowManager, ref result);
			return result;
		}

		/// <summary>
		/// Works like GetRowManager but sends racGetDataRow. The result is only as available as the
		/// notifier currently attached.
		/// </summary>
		public object GetDataRow()
		{
			object result = null;
			this.DoNotify(TRowAttributeCommand.racGetDataRow, ref result);
			return result;
		}

		/// <summary>
		/// Finds this attribute's meta data by looking up GetId in the row manager's
		/// RowAttributesMetaData and returns that entry's GetInstance object. It returns null when
		/// there is no row manager or no entry for the id. The row manager must be a
		/// TCustomDataRowManager, or the cast throws.
		/// </summary>
		public object GetMetaData()
		{
			object rowManager;
			object result = null;
			rowManager = this.GetRowManager();
			if (rowManager != null)
			{
				IRowAttributeMetaData metaData = ((CustomDataRows.TCustomDataRowManager) rowManager).RowAttributesMetaData[this.GetId()];
				if (metaData != null)
					result = metaData.GetInstance();
			}
			return result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The setter assigns FKind directly and skips the option check in SetKind.
		/// </summary>
		[Browsable(false)]
		public AccountRowManagerTypes.TRowAttributeKind Kind
		{
			get => FKind;
			set => FKind = value;
		}
		#endregion

		#region Methods from TObject

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		#endregion

		#region Methods from TObject

		/// <summary>
		/// A class-reference type. The static helpers below take it as Self and forward to
		/// TObjectHelper.
		/// </summary>
		public class MetaTCustomRowAttribute : __na21253d601aa31a4612b438b
		{
		}

		[TMethod(4u)]
		public static string ClassName(MetaTCustomRowAttribute Self) { return TObjectHelper.ClassName(Self); }

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTCustomRowAttribute Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTCustomRowAttribute Self) { return TObjectHelper.ClassParent(Self); }

		[TMethod(4u)]
		public static Type ClassInfo(MetaTCustomRowAttribute Self) { return TObjectHelper.ClassInfo(Self); }

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTCustomRowAttribute Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTCustomRowAttribute Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

		[TMethod(4u)]
		public static string MethodName(MetaTCustomRowAttribute Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TCustomRowAttribute() { RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle); }

		#endregion
	}
}

namespace RowAttributeUnit
{
	/// <summary>
	/// Carries no state or behaviour of its own beyond the TObject helpers. Instances are handed to
	/// each attribute's Valid method.
	/// </summary>
	[TUnitName("RowAttributeUnit")]
	public class TValidManager
	{
		#region Constructors

		public TValidManager() { }
		#endregion

		#region Methods from TObject

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		#endregion

		#region Methods from TObject

		public class MetaTValidManager : __na21253d601aa31a4612b438b
		{
		}

		[TMethod(4u)]
		public static string ClassName(MetaTValidManager Self) { return TObjectHelper.ClassName(Self); }

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTValidManager Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTValidManager Self) { return TObjectHelper.ClassParent(Self); }

		[TMethod(4u)]
		public static Type ClassInfo(MetaTValidManager Self) { return TObjectHelper.ClassInfo(Self); }

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTValidManager Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTValidManager Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

		[TMethod(4u)]
		public static string MethodName(MetaTValidManager Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		static TValidManager() { RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle); }

		#endregion
	}
}

namespace RowAttributeUnit
{
	/// <summary>
	/// Owns an ordered collection of meta data entries with unique ids. It loads and saves the
	/// entries as XML, broadcasts year-change and exclusion events to them, and passes one notifier
	/// handler to each entry.
	/// </summary>
	[TUnitName("RowAttributeUnit")]
	public class TRowAttributeMetaDataList:IDisposable
	{
		#region Fields
		/// <summary>
		/// Entries are kept in insertion order, and every id lookup scans the whole list from the
		/// start. The field is null after Dispose.
		/// </summary>
		internal Borland.Vcl.IInterfaceList FList;
		/// <summary>
		/// The single handler set through OnNotify. Each entry gets a copy when it is added, so
		/// changing the handler later does not reach entries already in the list.
		/// </summary>
		internal TRowAttributeMetaDataNotifier FOnNotify;
		/// <summary>
		/// Makes Dispose run its cleanup only once.
		/// </summary>
		protected internal bool Disposed_;
		#endregion

		#region Methods

		/// <summary>
		/// Returns the handler's result, or 0 when no handler is set.
		/// </summary>
		internal int DoNotify([In] IRowAttributeMetaData Sender, TRowAttributeMetaDataCommand Command, ref object Data)
		{
			int result = 0;
			if (this.FOnNotify != null)
				result = this.FOnNotify(Sender, Command, ref Data);
			return result;
		}

		/// <summary>
		/// A linear search that returns the first entry whose id compares as a match, meaning the
		/// comparison call returns 0. For example, with ids "A" and "B" and Id "B", it stops at
		/// index 1. It returns null when nothing matches.
		/// </summary>
		internal IRowAttributeMetaData GetMetaData(string Id)
		{
			IRowAttributeMetaData result = null;
			for (int i = 0; i < FList.GetCount(); i++)
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, ((IRowAttributeMetaData) FList.Get(i)).GetId()) == 0)
				{
					result = (IRowAttributeMetaData) FList.Get(i);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Bridge notifier given to attributes during Read. It answers only racGetRowManager, which
		/// it forwards to OnNotify as ramdcGetRowManager with a null sender. Every other command
		/// returns 0 and leaves Data as it was.
		/// </summary>
		internal int RowAttributeNotifier([In] IRowAttribute Sender, TRowAttributeCommand Command, ref object Data)
		{
			int result = 0;
			if (Command == TRowAttributeCommand.racGetRowManager && this.FOnNotify != null)
				result = this.DoNotify(null, TRowAttributeMetaDataCommand.ramdcGetRowManager, ref Data);
			return result;
		}

		/// <summary>
		/// Each entry may have its notifier detached and, if it is disposable, is disposed. Only
		/// after that pass does the list empty itself.
		/// </summary>
		internal void ClearList(bool ClearNotifier)
		{
			for (int i = 0; i < FList.GetCount(); i++)
			{
				if (ClearNotifier)
					((IRowAttributeMetaData) FList.Get(i)).SetNotifier(null);
				if (FList.Get(i) is IDisposable)
					((IDisposable) FList.Get(i)).Dispose();
			}
			FList.Clear();
		}
		#endregion

		#region Constructors

		public TRowAttributeMetaDataList() { this.FList = new Borland.Vcl.TInterfaceList(); }
		#endregion

		#region Methods from DelphiObject

		/// <summary>
		/// Can be called more than once. It detaches notifiers, disposes entries and drops the
		/// list, so no other member may be called afterwards.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				this.ClearList(true);
				FList = null;
				Disposed_ = true;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// A duplicate id throws before anything is added. The new entry receives the current
		/// OnNotify handler.
		/// </summary>
		public void AddMetaData(IRowAttributeMetaData aMetaData)
		{
			if (this[aMetaData.GetId()] != null)
				throw new Exception("TRowAttributeMetaDataList.AddMetaData called with an existing id " + aMetaData.GetId());
			this.FList.Add(aMetaData);
			aMetaData.SetNotifier(this.FOnNotify);
		}

		/// <summary>
		/// Removes only the first entry with a matching id and detaches its notifier first. An
		/// unknown id does nothing.
		/// </summary>
		public void DeleteMetaData(string Id)
		{
			for (int i = 0; i < FList.GetCount(); i++)
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, ((IRowAttributeMetaData) FList.Get(i)).GetId()) == 0)
				{
					((IRowAttributeMetaData) FList.Get(i)).SetNotifier(null);
					FList.Delete(i);
					break;
				}
			}
		}

		/// <summary>
		/// Replaces the whole content with the entries found in the XML, in XML order. If the
		/// factory knows an id, that attribute builds the meta data. Otherwise a placeholder keeps
		/// the raw XML. A null result is skipped, and a repeated id makes AddMetaData throw,
		/// keeping the entries read up to that point.
		/// </summary>
		public void Read(AccountRowManagerXml.IXMLAttributesMetaData aMetaData)
		{
			// Existing entries are disposed but keep their notifiers, because ClearNotifier is
			// false here.
			this.ClearList(false);
			int count = aMetaData.GetCount();
			for (int i = 0; i < count; i++)
			{
				// The kind is irrelevant here; the factory is asked for an attribute only so it
				// can parse its own meta data.
				IRowAttribute attribute = RowAttributeFactoryUnit.TRowAttributeFactory.GetAttribute(aMetaData[i].Id, AccountRowManagerTypes.TRowAttributeKind.rakUnknown);
				IRowAttributeMetaData metaData;
				if (attribute != null)
				{
					// The notifier is attached first so that ReadMetaData can call GetRowManager.
					// It is removed afterwards so the attribute keeps no reference to this list.
					attribute.SetNotifier(new TRowAttributeNotifier(this.RowAttributeNotifier));
					metaData = attribute.ReadMetaData(aMetaData[i]);
					attribute.SetNotifier(null);
				}
				else metaData = new TUnknownRowAttributeMetaData(aMetaData[i]);
				if (metaData != null)
					this.AddMetaData(metaData);
			}
		}

		/// <summary>
		/// Forwards the year change to every entry in list order.
		/// </summary>
		public void NewFinancialYear()
		{
			for (int i = 0; i < FList.GetCount(); i++)
				((IRowAttributeMetaData) FList.Get(i)).NewFinancialYear();
		}

		/// <summary>
		/// Appends to the given XML node without clearing it first. Placeholder entries write back
		/// the XML they were read from. Every other entry is written only if its attribute's
		/// options lack raoDontSave.
		/// </summary>
		public void Write(AccountRowManagerXml.IXMLAttributesMetaData aMetaData)
		{
			for (int i = 0; i < FList.GetCount(); i++)
			{
				IRowAttributeMetaData metaData = (IRowAttributeMetaData) FList.Get(i);
				if (metaData.GetInstance() is TUnknownRowAttributeMetaData)
					AccountRowManagerXml.Units.AccountRowManagerXml.GetUnknownRowAttributeMetaData((metaData.GetInstance() as TUnknownRowAttributeMetaData).FXml, aMetaData);
				else
				{
					AccountRowManagerXml.IXMLAttributeMetaData xmlMetaData;
					// A fresh attribute is created just to read its options; it is not otherwise
					// used.
					IRowAttribute attribute = RowAttributeFactoryUnit.TRowAttributeFactory.GetAttribute(metaData.GetId(), AccountRowManagerTypes.TRowAttributeKind.rakUnknown);
					if ((attribute.GetOptions() & TRowAttributeOptions.raoDontSave)==0)
					{
						xmlMetaData = aMetaData.Add();
						metaData.WriteData(xmlMetaData);
						// The id is set after WriteData, so the list's id replaces any id that
						// WriteData may have written.
						xmlMetaData.Id = metaData.GetId();
					}
				}
			}
		}

		/// <summary>
		/// Forwards the command and data to each entry in turn.
		/// </summary>
		public void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, [In] AccountRowManagerTypes.TExclusionData Data)
		{
			for (int i = 0; i < FList.GetCount(); i++)
				((IRowAttributeMetaData) FList.Get(i)).HandleExclusion(Command, Data);
		}

		public IRowAttributeMetaData GetMetaDataFromIndex(int Index) { return (IRowAttributeMetaData) FList.Get(Index); }

		public int MetaDataCount() { return FList.GetCount(); }

		/// <summary>
		/// Returns true as soon as any entry reports the account row visible and skips the rest. An
		/// empty list, or entries that all use the base default, gives false.
		/// </summary>
		public bool GetAccountRowVisible(object aRow, object aRowAccount)
		{
			bool result = false;
			for (int i = 0; i < FList.GetCount(); i++)
			{
				result = ((IRowAttributeMetaData) FList.Get(i)).GetAccountRowVisible(aRow, aRowAccount);
				if (result)
					break;
			}
			return result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Lookup by id through GetMetaData. It returns null rather than throwing for an unknown
		/// id.
		/// </summary>
		[IndexerName("MetaData")]
		[Browsable(false)]
		public IRowAttributeMetaData this[string Id] { get { return GetMetaData( Id); } }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRowAttributeMetaDataNotifier get_OnNotify() { return FOnNotify; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNotify(TRowAttributeMetaDataNotifier Value) { FOnNotify = Value; }

		/// <summary>
		/// Adding a handler replaces the current one instead of combining with it. Removing does
		/// nothing, so only another add or set_OnNotify changes it.
		/// </summary>
		[Browsable(false)]
		public event TRowAttributeMetaDataNotifier OnNotify
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => set_OnNotify(value);
			remove { }
		}
		#endregion

		#region Methods from TObject

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		#endregion

		#region Methods from TObject

		public class MetaTRowAttributeMetaDataList : __na21253d601aa31a4612b438b
		{
		}

		[TMethod(4u)]
		public static string ClassName(MetaTRowAttributeMetaDataList Self) { return TObjectHelper.ClassName(Self); }

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTRowAttributeMetaDataList Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTRowAttributeMetaDataList Self) { return TObjectHelper.ClassParent(Self); }

		[TMethod(4u)]
		public static Type ClassInfo(MetaTRowAttributeMetaDataList Self) { return TObjectHelper.ClassInfo(Self); }

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTRowAttributeMetaDataList Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTRowAttributeMetaDataList Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

		[TMethod(4u)]
		public static string MethodName(MetaTRowAttributeMetaDataList Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		static TRowAttributeMetaDataList() { RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle); }

		#endregion
	}
}

namespace RowAttributeUnit
{
	/// <summary>
	/// Placeholder for meta data whose id the factory does not recognise. It keeps the entry's full
	/// XML text so that Write can copy it back unchanged, and it always reports itself as
	/// invisible.
	/// </summary>
	internal class TUnknownRowAttributeMetaData:TCustomRowAttributeMetaData
	{
		#region Fields
		internal string FXml;
		#endregion

		#region Constructors

		public TUnknownRowAttributeMetaData(AccountRowManagerXml.IXMLAttributeMetaData aMetaData)
			  : base( aMetaData.Id)
		{
			// The stored text is what the list's Write hands back to the XML when saving.
			this.FXml = aMetaData.GetXML();
		}
		#endregion

		#region Methods

		public override bool GetVisible() { return false; }

		/// <summary>
		/// Write always takes the raw-XML path for this type, so this method is never reached from
		/// the list.
		/// </summary>
		public override void WriteData(AccountRowManagerXml.IXMLAttributeMetaData XMLAttributeMetaData)
		{
			throw new Exception("TUnknownRowAttributeMetaData.WriteData should not be used");
		}
		#endregion

		static TUnknownRowAttributeMetaData() { RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle); }
	}
}

namespace RowAttributeUnit
{
	/// <summary>
	/// Base meta data class. The id is fixed at construction and visibility starts as true. Every
	/// other member defaults to no data, no columns and an empty or permissive result.
	/// </summary>
	[TUnitName("RowAttributeUnit")]
	public class TCustomRowAttributeMetaData:IRowAttributeMetaData
	{
		#region Fields
		internal string FId;
		internal bool FVisible;
		internal TRowAttributeMetaDataNotifier FNotifier;
		#endregion

		#region Methods

		/// <summary>
		/// Allows every drop by default. The explicit interface member forwards here so that
		/// subclasses can override the protected virtual.
		/// </summary>
		protected internal virtual bool DragOver(object DragRow, object DestinationRow) { return true; }

		bool IRowAttributeMetaData.DragOver(object DragRow, object DestinationRow)
		{
			return this.DragOver(DragRow, DestinationRow);
		}
		#endregion

		#region Constructors

		public TCustomRowAttributeMetaData([In] string aId)
		{
			this.FId = aId;
			this.FVisible = true;
		}
		#endregion

		#region Methods

		public string GetId() { return FId; }

		public object GetInstance() { return this; }

		public virtual bool GetVisible() { return FVisible; }

		public virtual void SetNotifier(TRowAttributeMetaDataNotifier aNotifier)
		{
			FNotifier = aNotifier;
		}

		public virtual void SetVisible([In] bool Value) { FVisible = Value; }

		public virtual void WriteData(AccountRowManagerXml.IXMLAttributeMetaData XMLAttributeMetaData)
		{
			XMLAttributeMetaData.Visible = this.FVisible;
		}

		/// <summary>
		/// If reading Visible from the XML throws, visibility falls back to true instead of passing
		/// the error on.
		/// </summary>
		public virtual void ReadData(AccountRowManagerXml.IXMLAttributeMetaData XMLAttributeMetaData)
		{
			try
			{
				FVisible = XMLAttributeMetaData.Visible;
			}
			catch (Exception ex)
			{
				// Unwraps exceptions thrown with a non-Exception object, so the stored value is
				// the object that was actually thrown.
				object E = ex is RuntimeWrappedException ? ((RuntimeWrappedException) ex).WrappedException : ex;
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
				FVisible = true;
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
			}
		}

		public virtual void NewFinancialYear() { }

		public virtual void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, [In] AccountRowManagerTypes.TExclusionData Data) { }

		public virtual int GetDataCount() { return 0; }

		public virtual TRowAttributeDataKind GetDataKind(int DataIndex) { return TRowAttributeDataKind.radkNothing; }

		[return: Variant]
		public virtual object GetValue(string aLanguage, object aRow, IRowAttribute RowAttribute, int DataIndex, bool EditMode)
		{
			// Returns a boxed sbyte 1 as the default value for every row and data index.
			return (sbyte)1;
		}

		public virtual void SetValue(string aLanguage, object aRow, IRowAttribute RowAttribute, int DataIndex, [Variant] object Value) { }

		public virtual TStrings GetListValues(string aLanguage, int DataIndex) { return null; }

		public virtual int GetColumnWidth(int DataIndex) { return 0; }

		public virtual string GetColumnCaption(string aLanguage, int DataIndex)
		{
			return "";
		}

		public virtual void ButtonClicked(object Row, int DataIndex) { }

		public virtual TRowAttributeVisualOptions GetVisualOptions(int DataIndex) { return TRowAttributeVisualOptions.ravoAlignLeft; }

		/// <summary>
		/// The default is false, so TRowAttributeMetaDataList.GetAccountRowVisible stays false
		/// unless a subclass overrides this.
		/// </summary>
		public virtual bool GetAccountRowVisible(object aRow, object aRowAccount) { return false; }
		#endregion

		#region Properties
		[Browsable(false)]
		public bool Visible
		{
			get => GetVisible();
			[param: In]
			set => SetVisible(value);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRowAttributeMetaDataNotifier get_Notifier() { return FNotifier; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_Notifier(TRowAttributeMetaDataNotifier Value) { FNotifier = Value; }

		/// <summary>
		/// Works the same way as OnNotify: add replaces the stored notifier, and remove has no
		/// effect.
		/// </summary>
		[Browsable(false)]
		public event TRowAttributeMetaDataNotifier Notifier
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => set_Notifier(value);
			remove { }
		}
		#endregion

		#region Methods from TObject

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		#endregion

		#region Methods from TObject

		public class MetaTCustomRowAttributeMetaData : __na21253d601aa31a4612b438b
		{
		}

		[TMethod(4u)]
		public static string ClassName(MetaTCustomRowAttributeMetaData Self) { return TObjectHelper.ClassName(Self); }

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTCustomRowAttributeMetaData Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTCustomRowAttributeMetaData Self) { return TObjectHelper.ClassParent(Self); }

		[TMethod(4u)]
		public static Type ClassInfo(MetaTCustomRowAttributeMetaData Self) { return TObjectHelper.ClassInfo(Self); }

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTCustomRowAttributeMetaData Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTCustomRowAttributeMetaData Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

		[TMethod(4u)]
		public static string MethodName(MetaTCustomRowAttributeMetaData Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		static TCustomRowAttributeMetaData() { RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle); }

		#endregion
	}
}
