/*
 * Keeps the account intervals of a row, each with its own row attributes, and passes attribute
 * changes, XML reading and writing and exclusion handling down from a data row to its intervals.
 * TRowAccountIntervalList holds the intervals plus a default attribute set; new accounts start
 * from those defaults and, when merging is on, join an existing interval whose attributes are
 * equal. TDataRow and TTemplateDataRow hand the same calls on to an interval list or a
 * chart-of-accounts list, usually after the base class has handled them. TRowIntervalInfoList
 * reports each interval info that is added or removed to the chart of account or the row manager
 * that owns the enclosing interval.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

//----------------------------------------------------------------------------
// AccountRowIntervalUnit.pas converted to C#
//----------------------------------------------------------------------------
namespace AccountRowIntervalUnit {
	/// <summary>
	/// An ordered list of TRowAccountInterval objects in a TObjectList, plus default row attributes
	/// that AddAccounts copies into each new interval.
	/// </summary>
	public class TRowAccountIntervalList : IDisposable {
		/// <summary>
		/// Insert hands this to every inserted interval through SetOwner. DefaultRowAttributeNotify
		/// can only answer queries when it is a TChartOfAccount or a TDataRow. It is null for lists
		/// built by CreateCopy.
		/// </summary>
		internal object FOwner;
		internal TObjectList FList;
		internal RowAttributeUnit.TRowAttributeList FDefaultRowAttributes;
		/// <summary>
		/// When set, every notify command goes here, and the local row manager and data row answers
		/// are skipped.
		/// </summary>
		internal RowAttributeUnit.TRowAttributeNotifier FRedirectAttributeNotify;
		protected internal bool Disposed_;
		internal AccountRowIntervalUnit.TRowAccountInterval GetAccountInterval(int Index) {
			return FList.get_Items(Index) as AccountRowIntervalUnit.TRowAccountInterval;
		}
		internal void SetAccountInterval(int Index, [In] AccountRowIntervalUnit.TRowAccountInterval Value) {
			FList.set_Items(Index, Value);
		}
		internal int GetCount() {
			return FList.Count;
		}
		/// <summary>
		/// Finds the first interval whose attributes equal the new one's, moves every interval info
		/// into it, frees the emptied new interval and returns true. The new interval first takes
		/// the matched interval's owner. When nothing matches, or the list is empty, it returns
		/// false and aAccountInterval is left as it was.
		/// </summary>
		internal bool DoMerge(AccountRowIntervalUnit.TRowAccountInterval aAccountInterval) {
			bool Result = false;
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				if (this[I].RowAttributes.Equal(aAccountInterval.RowAttributes)) {
					aAccountInterval.SetOwner(this[I].FOwner);
					// The loop walks backwards so that each extract leaves the unvisited indices
					// unchanged. As a result the infos arrive reversed: source infos A, B, C are
					// added as C, B, A.
					for (int J = aAccountInterval.FInterval.Count - 1; J >= 0; J--) {
						AccountIntervalUnit.TCustomIntervalInfo IntervalInfo = aAccountInterval.FInterval[J];
						aAccountInterval.FInterval.Extract(IntervalInfo);
						this[I].FInterval.Add(IntervalInfo);
					}
					// aAccountInterval is freed here, so callers must not touch it after a true
					// result.
					aAccountInterval.Free();
					Result = true;
					break;
				}
			}
			return Result;
		}
		/// <summary>
		/// When answered locally, the result is always 0, and commands other than the two handled
		/// here leave Data unchanged. For a chart-of-account owner, the data row is its Owner and
		/// the row manager is that Owner's RowManager.
		/// </summary>
		internal int DefaultRowAttributeNotify([In] RowAttributeUnit.IRowAttribute Sender, RowAttributeUnit.TRowAttributeCommand Command, ref object Data) {
			int Result = 0;
			if (FRedirectAttributeNotify != null) {
				Result = FRedirectAttributeNotify(Sender, Command, ref Data);
			}
			else {
				Result = 0;
				switch (Command) {
					case RowAttributeUnit.TRowAttributeCommand.racGetRowManager:
						if (FOwner != null) {
							if (FOwner is ChartOfAccountsUnit.TChartOfAccount) Data = (FOwner as ChartOfAccountsUnit.TChartOfAccount).Owner.RowManager;
							else if (FOwner is AccountRows.TDataRow) Data = (FOwner as AccountRows.TDataRow).RowManager;
						}
						break;
					case RowAttributeUnit.TRowAttributeCommand.racGetDataRow:
						if (FOwner != null) {
							if (FOwner is ChartOfAccountsUnit.TChartOfAccount) Data = (FOwner as ChartOfAccountsUnit.TChartOfAccount).Owner;
							else if (FOwner is AccountRows.TDataRow) Data = FOwner;
						}
						break;
				}
			}
			return Result;
		}
		/// <summary>
		/// Hooking OnNotify lets the default attributes ask, through this list, for the owner's row
		/// manager or data row.
		/// </summary>
		public TRowAccountIntervalList(object aOwner, [DefaultParameterValue(null)] RowAttributeUnit.TRowAttributeNotifier aRedirectAttributeNotify) {
			FList = new TObjectList();
			FRedirectAttributeNotify = aRedirectAttributeNotify;
			FDefaultRowAttributes = new RowAttributeUnit.TRowAttributeList();
			FDefaultRowAttributes.OnNotify += new RowAttributeUnit.TRowAttributeNotifier(DefaultRowAttributeNotify);
			FOwner = aOwner;
		}
		/// <summary>
		/// Disposed_ makes repeated Dispose or Free calls harmless. The FreeAndNil round trip
		/// through object locals leaves both fields null.
		/// </summary>
		public virtual void Dispose() {
			if (! Disposed_) {
				object List = FList;
				SysUtils.FreeAndNil(ref List);
				FList = List as TObjectList;
				object Attributes = FDefaultRowAttributes;
				SysUtils.FreeAndNil(ref Attributes);
				FDefaultRowAttributes = Attributes as RowAttributeUnit.TRowAttributeList;
				Disposed_ = true;
			}
		}
		/// <summary>
		/// The copy has no owner. Intervals are added with merging off, so it keeps the source's
		/// count and order, which Equal compares position by position.
		/// </summary>
		public AccountRowIntervalUnit.TRowAccountIntervalList CreateCopy([DefaultParameterValue(null)] RowAttributeUnit.TRowAttributeNotifier aRedirectAttributeNotify) {
			AccountRowIntervalUnit.TRowAccountIntervalList Result = new TRowAccountIntervalList(null, aRedirectAttributeNotify);
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				Result.Add(this[I].CreateCopy(aRedirectAttributeNotify), false);
			}
			// Defaults are copied for all four attribute kinds, the same set AddAccounts uses.
			Result.FDefaultRowAttributes.Assign(FDefaultRowAttributes, AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum);
			return Result;
		}
		public void Assign(AccountRowIntervalUnit.TRowAccountIntervalList Source) {
			TModifyAccountHelpClass.Assign(TModifyAccountHelpClass.db.rm, Source, this);
		}
		/// <summary>
		/// The comparison depends on order: two lists holding the same intervals at different
		/// positions are not equal.
		/// </summary>
		public bool Equal(AccountRowIntervalUnit.TRowAccountIntervalList CompareObj) {
			bool Result = Count == CompareObj.Count;
			if (Result) {
				int MaxI = Count - 1;
				for (int I = 0; I <= MaxI; I++) {
					Result = this[I].Equal(CompareObj[I]);
					if (! Result) {
						break;
					}
				}
			}
			return Result;
		}
		/// <summary>
		/// With merging on, which is the default, a matching interval absorbs the new one and frees
		/// it. Otherwise the new one is appended and takes this list's owner.
		/// </summary>
		public void Add(AccountRowIntervalUnit.TRowAccountInterval aAccountInterval, [DefaultParameterValue(true)] bool aDoMerge) {
			if (! aDoMerge || ! DoMerge(aAccountInterval)) {
				Insert(Count, aAccountInterval);
			}
		}
		public void Insert(int Index, AccountRowIntervalUnit.TRowAccountInterval aAccountInterval) {
			FList.Insert(Index, aAccountInterval);
			// Any owner the interval already had is replaced by this list's owner.
			aAccountInterval.SetOwner(FOwner);
		}
		public void Delete(int Index) {
			Remove(FList.get_Items(Index) as AccountRowIntervalUnit.TRowAccountInterval);
		}
		public void Remove(AccountRowIntervalUnit.TRowAccountInterval aAccountInterval) {
			// The interval detaches through RemoveFromMainList before it leaves FList.
			aAccountInterval.RemoveFromMainList();
			FList.Remove(aAccountInterval);
		}
		/// <summary>
		/// Each interval is added, with merging off, before it reads its XML. Intervals with equal
		/// attributes therefore stay separate and in stored order, and each has its owner before it
		/// is filled.
		/// </summary>
		public void Read(AccountRowManagerXml.IXMLAccountIntervalsType XmlAccountIntervals) {
			FDefaultRowAttributes.Read(XmlAccountIntervals.DefaultRowAttributes);
			int MaxI = XmlAccountIntervals.GetCount() - 1;
			for (int I = 0; I <= MaxI; I++) {
				AccountRowIntervalUnit.TRowAccountInterval AccountInterval = new TRowAccountInterval(null);
				Add(AccountInterval, false);
				AccountInterval.Read(XmlAccountIntervals[I]);
			}
		}
		/// <summary>
		/// Defaults are written first, then each interval into a newly added XML child in list
		/// order, which is the order Read restores.
		/// </summary>
		public void Write(AccountRowManagerXml.IXMLAccountIntervalsType XmlAccountIntervals, [In] AccountRowManagerTypes.TDataRowManagerStates State) {
			FDefaultRowAttributes.Write(XmlAccountIntervals.DefaultRowAttributes, State, false);
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				this[I].Write(XmlAccountIntervals.Add(), State);
			}
		}
		/// <summary>
		/// Starts from a copy of the defaults, then replaces, by position, each default whose id is
		/// also in aRowAttributes with a copy of that attribute. Attributes in aRowAttributes with
		/// no matching default id are ignored. Example: defaults [x, y] and aRowAttributes holding
		/// y2 with y's id give [x, copy of y2]. Merging is then on.
		/// </summary>
		public void AddAccounts(string aAccountIntervals, [DefaultParameterValue(null)] RowAttributeUnit.TRowAttributeList aRowAttributes) {
			AccountRowIntervalUnit.TRowAccountInterval AccountInterval = new TRowAccountInterval(null);
			AccountInterval.RowAttributes.Assign(FDefaultRowAttributes, AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum);
			if (aRowAttributes != null) {
				int MaxI = FDefaultRowAttributes.Count - 1;
				for (int I = 0; I <= MaxI; I++) {
					RowAttributeUnit.IRowAttribute AttrSource = aRowAttributes.ContainsId(FDefaultRowAttributes[I].GetId());
					if (AttrSource != null) {
						// Using the same index for the interval's attributes assumes the Assign
						// above kept the defaults' order.
						AccountInterval.RowAttributes[I] = AttrSource.CreateCopy();
					}
				}
			}
			AccountInterval.SetInterval(aAccountIntervals);
			Add(AccountInterval, true);
		}
		public void MoveAccount(string aAccountId, RowAccountUnit.TRowAccountList SourceRowAccountList) {
			TModifyAccountHelpClass.MoveAccount(TModifyAccountHelpClass.db.rm, aAccountId, SourceRowAccountList, this);
		}
		public void RemoveAccount(string AAccountId, RowAccountUnit.TRowAccountList ARowAccountList) {
			TModifyAccountHelpClass.RemoveAccount(TModifyAccountHelpClass.db.rm, AAccountId, ARowAccountList, this);
		}
		public void ModifyAccountAttributes(string aAccountId, RowAccountUnit.TRowAccountList RowAccountList, RowAttributeUnit.TRowAttributeList ModifiedAttributes) {
			TModifyAccountHelpClass.ModifyAccountAttributes(TModifyAccountHelpClass.db.rm, aAccountId, RowAccountList, ModifiedAttributes);
		}
		/// <summary>
		/// The defaults store a copy converted to the interval kind. Each existing interval
		/// receives the original attribute.
		/// </summary>
		public void AddRowAttribute(RowAttributeUnit.IRowAttribute aRowAttribute) {
			FDefaultRowAttributes.Add(RowAttributeUnit.Units.RowAttributeUnit.CreateAttrCopy(aRowAttribute, AccountRowManagerTypes.TRowAttributeKind.rakInterval));
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				this[I].AddRowAttribute(aRowAttribute);
			}
		}
		public void DeleteRowAttribute(string aRowAttributeId) {
			FDefaultRowAttributes.Delete(aRowAttributeId);
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				this[I].DeleteRowAttribute(aRowAttributeId);
			}
		}
		public bool ValidateRowAttribute([In] RowAttributeUnit.IRowAttribute aRowAttribute, [In] RowAttributeUnit.TRowAttributeOptions Options) {
			// Only the raoInterval bit of Options reaches the defaults, as a bool.
			bool Result = FDefaultRowAttributes.ValidateRowAttribute(aRowAttribute, (Options & RowAttributeUnit.TRowAttributeOptions.raoInterval) != 0, AccountRowManagerTypes.TRowAttributeKind.rakInterval);
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				// The non-short-circuit | makes every interval validate even after an earlier
				// true. The result is true if the defaults or any interval report true.
				Result = this[I].ValidateRowAttribute(aRowAttribute, Options) | Result;
			}
			return Result;
		}
		public void NewFinancialYear() {
			FDefaultRowAttributes.NewFinancialYear();
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				this[I].NewFinancialYear();
			}
		}
		public bool ContainsAccountId([In] string aAccountId) {
			bool Result = false;
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				Result = this[I].ContainsAccountId(aAccountId);
				if (Result) {
					break;
				}
			}
			return Result;
		}
		/// <summary>
		/// The defaults are visited first, then intervals in order, stopping at the first false
		/// result.
		/// </summary>
		public bool IterateAttributes([In] string aId, [In] RowAttributeUnit.TIterateAttributeCallback Proc, [In] object Data) {
			bool Result = FDefaultRowAttributes.IterateAttributes(this, aId, Proc, Data);
			int I = 0;
			while (Result && I < Count) {
				Result = this[I].IterateAttributes(aId, Proc, Data);
				{++I;}
			}
			return Result;
		}
		public void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, [In] AccountRowManagerTypes.TExclusionData Data) {
			FDefaultRowAttributes.HandleExclusion(Command, Data);
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				// Each interval's RowAttributes gets the call directly.
				this[I].RowAttributes.HandleExclusion(Command, Data);
			}
		}
		/// <summary>
		/// Removing from the end keeps the remaining indices valid, and going through Remove runs
		/// RemoveFromMainList for each interval.
		/// </summary>
		public void Clear() {
			for (int I = Count - 1; I >= 0; I--) {
				Remove(this[I]);
			}
		}
		/// <summary>
		/// The setter replaces a slot without calling SetOwner, unlike Insert.
		/// </summary>
		[IndexerName("AccountInterval")]
		[Browsable(false)]
		public AccountRowIntervalUnit.TRowAccountInterval this[int Index] {
			get {
				return GetAccountInterval(Index);
			}
			[param: In]
			set {
				SetAccountInterval(Index, value);
			}
		}
		[Browsable(false)]
		public int Count {
			get {
				return GetCount();
			}
		}
		[Browsable(false)]
		public RowAttributeUnit.TRowAttributeList DefaultRowAttributes {
			get {
				return FDefaultRowAttributes;
			}
			// The setter only swaps the reference. The OnNotify hookup made in the constructor is
			// not applied to the new list, and Dispose frees whichever list is held at that point.
			set {
				FDefaultRowAttributes = value;
			}
		}
		public void Free() {
			Dispose();
		}
		/// <summary>
		/// Runs the unit class's static initialisation before this type is first used.
		/// </summary>
		static TRowAccountIntervalList() {
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
		}
	} 
}
namespace AccountRows {
	public partial class TDataRow : CustomRuntimeRows.TCustomRuntimeDataRow {
		/// <summary>
		/// Built with this row as owner, so intervals and attribute notifications resolve to this
		/// row and its RowManager.
		/// </summary>
		internal AccountRowIntervalUnit.TRowAccountIntervalList FAccountIntervals;
		internal AccountRows.TDataRowManager GetRowManager() {
			return FRowManager as AccountRows.TDataRowManager;
		}
		/// <summary>
		/// The base row data is read first, then the intervals from the same XML element.
		/// </summary>
		protected internal override void DoRead(AccountRowManagerXml.IXMLDataRowType XMLDataRow) {
			base.DoRead(XMLDataRow);
			FAccountIntervals.Read(XMLDataRow.AccountIntervals);
		}
		protected internal override void DoWrite(AccountRowManagerXml.IXMLDataRowType XMLDataRow, [In] AccountRowManagerTypes.TDataRowManagerStates State) {
			base.DoWrite(XMLDataRow, State);
			FAccountIntervals.Write(XMLDataRow.AccountIntervals, State);
		}
		protected internal override void NewFinancialYear() {
			base.NewFinancialYear();
			FAccountIntervals.NewFinancialYear();
		}
		/// <summary>
		/// Clear sends every interval through Remove, so each is detached from the main list.
		/// </summary>
		protected internal override void ClearIntervals() {
			AccountIntervals.Clear();
		}
		public TDataRow(RowUnit.TRowManager aRowManager) : base(aRowManager) {
			FAccountIntervals = new AccountRowIntervalUnit.TRowAccountIntervalList(this, null);
		}
		/// <summary>
		/// SetDestroying is called before the interval list is freed and nulled, which happens
		/// ahead of base.Destroy.
		/// </summary>
		public override void Destroy() {
			if (! Disposed_) {
				SetDestroying();
				object Intervals = FAccountIntervals;
				SysUtils.FreeAndNil(ref Intervals);
				FAccountIntervals = Intervals as AccountRowIntervalUnit.TRowAccountIntervalList;
				base.Destroy();
				Disposed_ = true;
			}
		}
		public override void AddRowAttribute(RowAttributeUnit.IRowAttribute aRowAttribute, RowAttributeUnit.TRowAttributeOptions Options) {
			base.AddRowAttribute(aRowAttribute, Options);
			// Intervals receive the attribute only when Options includes raoInterval.
			if ((Options & RowAttributeUnit.TRowAttributeOptions.raoInterval) != 0) {
				FAccountIntervals.AddRowAttribute(aRowAttribute);
			}
		}
		/// <summary>
		/// Intervals drop the attribute before the base does, the reverse of the order
		/// AddRowAttribute uses.
		/// </summary>
		public override void DeleteRowAttribute(string aRowAttributeId) {
			FAccountIntervals.DeleteRowAttribute(aRowAttributeId);
			base.DeleteRowAttribute(aRowAttributeId);
		}
		public override bool ValidateRowAttribute([In] RowAttributeUnit.IRowAttribute aRowAttribute, [In] RowAttributeUnit.TRowAttributeOptions Options) {
			bool Result = base.ValidateRowAttribute(aRowAttribute, Options);
			// The | lets the intervals validate even when the base already returned true.
			Result = FAccountIntervals.ValidateRowAttribute(aRowAttribute, Options) | Result;
			return Result;
		}
		public override bool IterateAttributes([In] string aId, [In] RowAttributeUnit.TIterateAttributeCallback Proc, [In] object Data) {
			bool Result = base.IterateAttributes(aId, Proc, Data);
			// Intervals are visited only when the base iteration returned true.
			if (Result) Result = FAccountIntervals.IterateAttributes(aId, Proc, Data);
			return Result;
		}
		/// <summary>
		/// Appends each interval's accounts in interval order; this method does not clear
		/// aAccountProxyList first.
		/// </summary>
		public void GetAccounts([In] TObjectList aAccountProxyList) {
			int MaxI = FAccountIntervals.Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				FAccountIntervals[I].GetAccounts(aAccountProxyList);
			}
		}
		[Browsable(false)]
		public AccountRowIntervalUnit.TRowAccountIntervalList AccountIntervals {
			get {
				return FAccountIntervals;
			}
		}
		[Browsable(false)]
		public AccountRows.TDataRowManager RowManager {
			get {
				return GetRowManager();
			}
		}
		static TDataRow() {
			RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
		}
	} 
}
namespace AccountRowIntervalUnit {
	/// <summary>
	/// An interval info list tied to one TRowAccountInterval, whose infos are registered with that
	/// interval's chart-of-account or row-manager owner.
	/// </summary>
	public class TRowIntervalInfoList : AccountIntervalUnit.TIntervalInfoList {
		/// <summary>
		/// Stores aOwner as the list owner interface, which is null if aOwner lacks it. It then
		/// replays IntervalAdded for every existing info, so the new owner registers infos that
		/// were added earlier.
		/// </summary>
		internal void SetOwner(AccountRowIntervalUnit.TRowAccountInterval aOwner) {
			object OwnerIntf;
			SysUtils.Supports(aOwner, typeof(RowAccountUnit.IAccountIntervalInfoListOwner).TypeHandle, out OwnerIntf);
			FOwner = OwnerIntf as AccountIntervalUnit.IIntervalInfoListOwner;
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				IntervalAdded(this[I]);
			}
		}
		/// <summary>
		/// Returns the FAccounts of the first info that contains the account, or null. Any info
		/// that is not a TRowIntervalInfo is read as a TRowGroupIntervalInfo.
		/// </summary>
		internal RowAccountUnit.TRowAccountList FindRowAccountList(string aAccountId) {
			RowAccountUnit.TRowAccountList Result = null;
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				if (this[I].ContainsAccount(aAccountId)) {
					if (this[I] is AccountRowIntervalUnit.TRowIntervalInfo) Result = (this[I] as AccountRowIntervalUnit.TRowIntervalInfo).FAccounts;
					else Result = (this[I] as AccountRowIntervalUnit.TRowGroupIntervalInfo).FAccounts;
					break;
				}
			}
			return Result;
		}
		/// <summary>
		/// Nothing happens unless both this list and its interval have an owner. Quiet reaches only
		/// the row manager; the chart-of-account path takes no such flag.
		/// </summary>
		internal void _IntervalAdded(AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo, bool Quiet) {
			if (FOwner != null && Owner.FOwner != null) {
				if (Owner.FOwner is ChartOfAccountsUnit.TChartOfAccount) (Owner.FOwner as ChartOfAccountsUnit.TChartOfAccount).AddInterval(aIntervalInfo);
				else if (Owner.FOwner is AccountRows.TDataRow) (Owner.FOwner as AccountRows.TDataRow).RowManager.AddInterval(aIntervalInfo, (Owner.FOwner as AccountRows.TDataRow), Quiet);
			}
		}
		internal void _IntervalRemoved(AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo, bool Quiet) {
			if (FOwner != null && Owner.FOwner != null) {
				if (Owner.FOwner is ChartOfAccountsUnit.TChartOfAccount) (Owner.FOwner as ChartOfAccountsUnit.TChartOfAccount).RemoveInterval(aIntervalInfo);
				else if (Owner.FOwner is AccountRows.TDataRow) (Owner.FOwner as AccountRows.TDataRow).RowManager.RemoveInterval(aIntervalInfo, Quiet);
			}
		}
		/// <summary>
		/// Recovers the interval object behind the owner interface with GetInstance; the _Interval
		/// methods check FOwner first.
		/// </summary>
		internal AccountRowIntervalUnit.TRowAccountInterval GetOwner() {
			return (FOwner.GetInstance() as AccountRowIntervalUnit.TRowAccountInterval);
		}
		/// <summary>
		/// Single adds and removes notify with Quiet false. IntervalsAdded and IntervalsRemoved use
		/// true and skip the base handlers.
		/// </summary>
		protected internal override void IntervalAdded(AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo) {
			base.IntervalAdded(aIntervalInfo);
			_IntervalAdded(aIntervalInfo, false);
		}
		protected internal override void IntervalRemoved(AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo) {
			base.IntervalRemoved(aIntervalInfo);
			_IntervalRemoved(aIntervalInfo, false);
		}
		/// <summary>
		/// These factories make the base list build row-specific infos, which carry the FAccounts
		/// lists that FindRowAccountList reads.
		/// </summary>
		protected internal override AccountIntervalUnit.TIntervalInfo CreateInterval([In] [DefaultParameterValue("")] string aStartId, [In] [DefaultParameterValue("")] string aStopId, [In] [DefaultParameterValue(AccountIntervalUnit.TIntervalInfoKind.iikNormal)] AccountIntervalUnit.TIntervalInfoKind aKind) {
			return new TRowIntervalInfo(aStartId, aStopId, aKind);
		}
		protected internal override AccountIntervalUnit.TGroupIntervalInfo CreateGroupInterval([In] [DefaultParameterValue("")] string aGroupId, [In] [DefaultParameterValue(AccountIntervalUnit.TIntervalInfoKind.iikNormal)] AccountIntervalUnit.TIntervalInfoKind aKind) {
			return new TRowGroupIntervalInfo(aGroupId, aKind);
		}
		/// <summary>
		/// Resolves the owner the same way as SetOwner but, unlike it, replays no IntervalAdded
		/// calls.
		/// </summary>
		public TRowIntervalInfoList(AccountRowIntervalUnit.TRowAccountInterval aOwner, [DefaultParameterValue(true)] bool aOwnsObjects) : base(aOwnsObjects) {
			object OwnerIntf;
			SysUtils.Supports(aOwner, typeof(RowAccountUnit.IAccountIntervalInfoListOwner).TypeHandle, out OwnerIntf);
			FOwner = OwnerIntf as AccountIntervalUnit.IIntervalInfoListOwner;
		}
		/// <summary>
		/// Registers every info with the owner in quiet mode, bypassing base.IntervalAdded.
		/// </summary>
		public void IntervalsAdded() {
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				_IntervalAdded(this[I], true);
			}
		}
		public void IntervalsRemoved() {
			int MaxI = Count - 1;
			for (int I = 0; I <= MaxI; I++) {
				_IntervalRemoved(this[I], true);
			}
		}
		[Browsable(false)]
		public AccountRowIntervalUnit.TRowAccountInterval Owner {
			get {
				return GetOwner();
			}
		}
		static TRowIntervalInfoList() {
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
		}
	} 
}
namespace TemplateAccountRows {
	public partial class TTemplateDataRow : CustomTemplateRows.TCustomTemplateDataRow {
		/// <summary>
		/// Built with this row as owner; most attribute calls are passed on to it.
		/// </summary>
		internal ChartOfAccountsUnit.TChartOfAccountList FChartOfAccounts;
		internal TemplateAccountRows.TTemplateDataRowManager GetRowManager() {
			return FRowManager as TemplateAccountRows.TTemplateDataRowManager;
		}
		/// <summary>
		/// Only the ChartOfAccounts element is read here; the AccountIntervals form written in
		/// pre-compiled mode is not.
		/// </summary>
		protected internal override void DoRead(AccountRowManagerXml.IXMLDataRowType XMLDataRow) {
			base.DoRead(XMLDataRow);
			FChartOfAccounts.Read(XMLDataRow.ChartOfAccounts);
		}
		/// <summary>
		/// In pre-compiled mode only the first chart's intervals are written, into the
		/// AccountIntervals element that TDataRow uses. Other charts are not written, and an empty
		/// chart list writes nothing. Otherwise the whole chart list goes under ChartOfAccounts.
		/// </summary>
		protected internal override void DoWrite(AccountRowManagerXml.IXMLDataRowType XMLDataRow, [In] AccountRowManagerTypes.TDataRowManagerStates State) {
			base.DoWrite(XMLDataRow, State);
			if (RowManager.FSavePreCompiled) {
				if (FChartOfAccounts.Count > 0) FChartOfAccounts[0].AccountIntervals.Write(XMLDataRow.AccountIntervals, State);
			}
			else FChartOfAccounts.Write(XMLDataRow.ChartOfAccounts, State);
		}
		/// <summary>
		/// Interval clearing is passed to the chart list rather than to an interval list.
		/// </summary>
		protected internal override void ClearIntervals() {
			ChartOfAccounts.ClearIntervals();
		}
		public TTemplateDataRow(RowUnit.TRowManager aRowManager) : base(aRowManager) {
			FChartOfAccounts = new ChartOfAccountsUnit.TChartOfAccountList(this);
		}
		/// <summary>
		/// Unlike TDataRow.Destroy, this frees the chart list without setting the field to null.
		/// </summary>
		public override void Destroy() {
			if (! Disposed_) {
				SetDestroying();
				FChartOfAccounts.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		public override void AddRowAttribute(RowAttributeUnit.IRowAttribute aRowAttribute, RowAttributeUnit.TRowAttributeOptions Options) {
			base.AddRowAttribute(aRowAttribute, Options);
			// Charts receive the attribute only when Options includes raoInterval.
			if ((Options & RowAttributeUnit.TRowAttributeOptions.raoInterval) != 0) {
				FChartOfAccounts.AddRowAttribute(aRowAttribute);
			}
		}
		/// <summary>
		/// Charts drop the attribute before the base does.
		/// </summary>
		public override void DeleteRowAttribute(string aRowAttributeId) {
			FChartOfAccounts.DeleteRowAttribute(aRowAttributeId);
			base.DeleteRowAttribute(aRowAttributeId);
		}
		public override bool ValidateRowAttribute([In] RowAttributeUnit.IRowAttribute aRowAttribute, [In] RowAttributeUnit.TRowAttributeOptions Options) {
			bool Result = base.ValidateRowAttribute(aRowAttribute, Options);
			// The | lets the charts validate even when the base already returned true.
			Result = FChartOfAccounts.ValidateRowAttribute(aRowAttribute, Options) | Result;
			return Result;
		}
		/// <summary>
		/// The base handles the exclusion first, then every chart.
		/// </summary>
		public override void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, [In] AccountRowManagerTypes.TExclusionData Data) {
			base.HandleExclusion(Command, Data);
			FChartOfAccounts.HandleExclusion(Command, Data);
		}
		public override bool IterateAttributes([In] string aId, [In] RowAttributeUnit.TIterateAttributeCallback Proc, [In] object Data) {
			bool Result = base.IterateAttributes(aId, Proc, Data);
			// Charts are visited only when the base iteration returned true.
			if (Result) Result = FChartOfAccounts.IterateAttributes(aId, Proc, Data);
			return Result;
		}
		[Browsable(false)]
		public ChartOfAccountsUnit.TChartOfAccountList ChartOfAccounts {
			get {
				return FChartOfAccounts;
			}
			set {
				FChartOfAccounts = value;
			}
		}
		[Browsable(false)]
		public TemplateAccountRows.TTemplateDataRowManager RowManager {
			get {
				return GetRowManager();
			}
		}
		/// <summary>
		/// Runs the unit class's static initialisation before this type is first used.
		/// </summary>
		static TTemplateDataRow() {
			RuntimeHelpers.RunClassConstructor(typeof(TemplateAccountRows.Units.TemplateAccountRows).TypeHandle);
		}
	} 
}
