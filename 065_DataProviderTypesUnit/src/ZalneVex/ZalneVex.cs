/*
 * Steps through string loop values collected with Add, optionally filtered and sorted by
 * expressions. SetIteratorFilter and SetIteratorSorting only store the evaluators and clear
 * FInitDone. The next Eol then runs Init, which moves FCurrRow over every row, records whether the
 * filter accepts it, builds a typed sort value, and sorts the list through Compare if an order was
 * asked for. Callers loop with Eol, CurrLoopValue and Next; Eol must come first, as only it runs
 * Init and skips rows the filter rejected.
 */
namespace ZalneVex {
	using System;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using System.Reflection;
	
	/* Units */
	namespace Units {
		public sealed partial class ZalneVex {
		}
	}
	
	/* Types */
	[TUnitNameAttribute("ZalneVex")]
	public abstract partial class TCyveviaAddressIterator : LoopIteratorInterfaceUnit.ILoopIterator, IDisposable {
		internal SortedObjectListUnit.TSortedObjectList FList;
		internal int FCurrRow;
		internal IxreVo.ICyveviaAddress FLoopAddress;
		/// <summary>
		/// Evaluators are held by reference only; Dispose frees the list but neither evaluator.
		/// </summary>
		internal CyveviaExprEvalUnit.TCyveviaExprEval FSortExprEval;
		internal DataProviderTypesUnit.TDataProviderSortOrder FSortOrder;
		internal CyveviaExprEvalUnit.TCyveviaExprEval FFilterExprEval;
		internal bool FInitDone;
		protected internal bool Disposed_;
		
		public abstract void UpdateAddress(IxreVo.ICyveviaAddress Address);
		
		internal void Init() {
			// Sorted is switched off for the evaluation pass and switched back on below only when
			// an order is set.
			FList.Sorted = false;
			int I;
			int Last;
			DataProviderTypesUnit.TIteratorLoopValue Value;
			I = 0;
			Last = FList.Count - 1;
			if (Last >= I) {
				Last++;
				do {
					// FCurrRow is moved to each row before the evaluators are forced to update.
					FCurrRow = I;
					Value = ((DataProviderTypesUnit.TIteratorLoopValue)(FList.get_Items(FCurrRow)));
					if (FFilterExprEval != null) {
						FFilterExprEval.ForceUpdate();
						// A filter that is not boolean rejects every row, the same as one that
						// evaluates to false.
						Value.FilterOk = FFilterExprEval.ExprType == PsEval.TExprType.etBoolean && FFilterExprEval.BooleanValue;
					} else {
						Value.FilterOk = true;
					}
					// Sort values are rebuilt only when both a sort evaluator and an order exist;
					// the old value is freed first, and the expression's type picks one of four
					// value classes.
					if (FSortExprEval != null && FSortOrder != DataProviderTypesUnit.TDataProviderSortOrder.dpsoNoSorting) {
						Value.SortValue.Free();
						FSortExprEval.ForceUpdate();
						switch (FSortExprEval.ExprType) {
							case PsEval.TExprType.etString  :
								Value.SortValue = new DataProviderTypesUnit.TStringExprValue(FSortExprEval.StringValue);
								break;
							case PsEval.TExprType.etFloat  :
								Value.SortValue = new DataProviderTypesUnit.TDoubleExprValue(FSortExprEval.FloatValue);
								break;
							case PsEval.TExprType.etInteger  :
								Value.SortValue = new DataProviderTypesUnit.TIntegerExprValue(FSortExprEval.IntegerValue);
								break;
							case PsEval.TExprType.etBoolean  :
								Value.SortValue = new DataProviderTypesUnit.TBooleanExprValue(FSortExprEval.BooleanValue);
								break;
						}
					}
					I++;
				} while (I != Last);
			}
			if (FSortOrder != DataProviderTypesUnit.TDataProviderSortOrder.dpsoNoSorting) {
				FList.Sorted = true;
				FList.Sort();
			}
			// Iteration restarts at the first row after every Init.
			FCurrRow = 0;
			FInitDone = true;
		}
		
		internal int Compare(object Obj1, object Obj2) {
			int Result;
			Result = ((DataProviderTypesUnit.TIteratorLoopValue)(Obj1)).SortValue.Compair(((DataProviderTypesUnit.TIteratorLoopValue)(Obj2)).SortValue);
			// Decreasing order negates the comparison, so if Compair returns 1 for two values, the
			// result becomes -1 and their places are reversed.
			if (FSortOrder == DataProviderTypesUnit.TDataProviderSortOrder.dpsoDecreasing) Result = -Result;
			return Result;
		}
		
		public TCyveviaAddressIterator(IxreVo.ICyveviaAddress LoopAddress) {
			FList = new SortedObjectListUnit.TSortedObjectList(Compare);
			FList.Sorted = false;
			FSortExprEval = null;
			FSortOrder = DataProviderTypesUnit.TDataProviderSortOrder.dpsoNoSorting;
			FLoopAddress = LoopAddress;
			FFilterExprEval = null;
			// Starting with FInitDone true means a list with no filter or sorting is read in
			// insertion order without an Init pass.
			FInitDone = true;
			FCurrRow = 0;
		}
		
		public virtual void Dispose() {
			if (!Disposed_) {
				FList.Free();
				Disposed_ = true;
			}
		}
		
		public void Add(string LoopValue) {
			FList.Add(new DataProviderTypesUnit.TIteratorLoopValue(LoopValue));
		}
		
		public string CurrLoopValue() {
			// Reads the row as is: it neither runs Init nor skips rows the filter rejected, so it
			// relies on a preceding Eol.
			return ((DataProviderTypesUnit.TIteratorLoopValue)(FList.get_Items(FCurrRow))).LoopValue;
		}
		
		public void Next() {
			FCurrRow++;
		}
		
		public bool Eol() {
			bool Result;
			if (!FInitDone) Init();
			// Rejected rows are skipped here: with five rows and rows 0 and 1 rejected, FCurrRow
			// moves to 2 and Eol returns false; once Next leaves row 4, FCurrRow is 5 and Eol
			// returns true.
			while (FCurrRow < FList.Count && ! ((DataProviderTypesUnit.TIteratorLoopValue)(FList.get_Items(FCurrRow))).FilterOk) {
				FCurrRow++;
			}
			Result = FCurrRow >= FList.Count;
			return Result;
		}
		
		public void SetIteratorSorting(CyveviaExprEvalUnit.TCyveviaExprEval SortExprEval, DataProviderTypesUnit.TDataProviderSortOrder SortOrder) {
			// Clearing FInitDone defers the work to the next Eol, which also resets the position
			// to row 0.
			FInitDone = false;
			FSortExprEval = SortExprEval;
			FSortOrder = SortOrder;
		}
		
		public void SetIteratorFilter(CyveviaExprEvalUnit.TCyveviaExprEval FilterExprEval) {
			FInitDone = false;
			FFilterExprEval = FilterExprEval;
		}
		
		public string ProviderId {
			get {
				return FLoopAddress.ProviderId;
			}
		}
		
		public IxreVo.ICyveviaAddress LoopAddress {
			get {
				return FLoopAddress;
			}
		}
		
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TCyveviaAddressIterator.Meta Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TCyveviaAddressIterator.Meta Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TCyveviaAddressIterator.Meta Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TCyveviaAddressIterator.Meta Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TCyveviaAddressIterator.Meta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TCyveviaAddressIterator.Meta Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TCyveviaAddressIterator.Meta Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TCyveviaAddressIterator() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZalneVex.Units.ZalneVex).TypeHandle);
		}
	}
}
