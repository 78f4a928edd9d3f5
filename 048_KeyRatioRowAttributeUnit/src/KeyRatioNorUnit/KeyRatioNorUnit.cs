namespace KeyRatioNorUnit
{
    using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using RowUnit;
	using RowAttributeUnit;
	using CustomVisualRows;
	using CustomRuntimeVisualRows;
	using CustomDataRows;
	using AccountVisualRows;
	using KeyRatioRowAttributeUnit;
	using AMPeriodValueUnit;
	using AccountsManagerInterfaceUnit;
//----------------------------------------------------------------------------
	public partial class TTermBuffer : Object
	{
		/// <summary>
		/// Holds one cached term result so later lookups in the same calculation run can skip the
		/// tree walk and summing.
		/// </summary>
		internal string FTerm;
		internal IPeriodValues FTermValues;
		public TTermBuffer(string Term, IPeriodValues TermValues)
		{
			FTerm = Term;
			FTermValues = TermValues;
		}
		[Browsable(false)]

		public string Term
		{
			get
			{
				return FTerm;
			}
		}
		[Browsable(false)]

		public IPeriodValues TermValues
		{
			get
			{
				return FTermValues;
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(NorTermBufferFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(NorTermBufferFactory Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static ClassReference ClassParent(NorTermBufferFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static System.Type ClassInfo(NorTermBufferFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(NorTermBufferFactory Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(NorTermBufferFactory Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(NorTermBufferFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
//----------------------------------------------------------------------------
	public partial class TKeyRatioNorUtils : Object
	{
		/// <summary>
		/// Null outside a Begin/EndTermBuffer pair, in which case nothing is cached and every
		/// lookup misses.
		/// </summary>
		internal static TObjectList TermsBuffer;
		/// <summary>
		/// Appends without checking for an existing entry; callers only add after a miss, so each
		/// term appears at most once per run.
		/// </summary>
		internal static void CheckPutItInBuffer(KeyRatioNorUtilsSelf Self, string Term, IPeriodValues Value)
		{
			if (TermsBuffer != null) {
				TermsBuffer.Add(new TTermBuffer(Term, Value));
			}
		}
		/// <summary>
		/// Linear, case-sensitive search; the first matching entry wins. Returns false and a null
		/// value when buffering is off.
		/// </summary>
		internal static bool FindTermInBuffer(KeyRatioNorUtilsSelf Self, string Term, out IPeriodValues TermBufferValue)
		{
			bool Result = default(bool);
			int i = 0;
			TTermBuffer TempBuffer = null;
			TermBufferValue = null;
			Result = false;
			if (TermsBuffer != null) {
				TermBufferValue = null;
				for (i = 0; i <= TermsBuffer.Count - 1; i++) {
					TempBuffer = (TTermBuffer) TermsBuffer[i];
					if (System.String.Compare(TempBuffer.Term, Term) == 0) {
						Result = true;
						TermBufferValue = TempBuffer.TermValues;
						break;
					}
				}
			}
			return Result;
		}
		/// <summary>
		/// Duplicates are ignored, so an account tagged through both its own row and an inherited
		/// "*" is summed once.
		/// </summary>
		internal static TStringList GetAccountsListConnectedToTerm(string Term, TVisualRowManager VisualRowManager, bool IncludeSubTerms)
		{
			TStringList Result = default(TStringList);
			SubTermsOptions Options = new SubTermsOptions();
			Options.IncludeSubTerms = IncludeSubTerms;
			Result = new TStringList();
			Result.Sorted = true;
			Result.Duplicates = TDuplicates.dupIgnore;
			CollectAccountIds(ref Options, Term, false, VisualRowManager.Root, Result);
			return Result;
		}
		/// <summary>
		/// Replaces any previous buffer, discarding earlier cached terms; pair with EndTermBuffer.
		/// </summary>
		public static void BeginTermBuffer(KeyRatioNorUtilsSelf Self)
		{
			TermsBuffer = new TObjectList();
		}
		/// <summary>
		/// Frees the list and leaves the field null, which switches caching off again.
		/// </summary>
		public static void EndTermBuffer(KeyRatioNorUtilsSelf Self)
		{
			object TempBuffer = TermsBuffer;
			SysUtils.FreeAndNil(ref TempBuffer);
			TermsBuffer = TempBuffer as TObjectList;
		}
		public static TStringList GetAccountsConnectedToTerm(string Term, TVisualRowManager VisualRowManager)
		{
			return GetAccountsListConnectedToTerm(Term, VisualRowManager, false);
		}
		public static TStringList GetAccountsConnectedToTermIncSubTerms(string Term, TVisualRowManager VisualRowManager)
		{
			return GetAccountsListConnectedToTerm(Term, VisualRowManager, true);
		}
		/// <summary>
		/// Sums balance-sheet and income-statement accounts for the term per period, applies each
		/// manager's sign flip, then the term's own sign flip, then division by a thousand. Returns
		/// null when the balance-sheet manager is null.
		/// </summary>
		public static IPeriodValues GetPeriodValuesFromTerm(IAccountsManager AccountsManager, string Term, TVisualRowManager BalanceSheetVisualRowManager, TVisualRowManager IncomeStatementVisualRowManager, TDateTime StartDate, TDateTime EndDate)
		{
			IPeriodValues Result = default(IPeriodValues);
			BalanceSheetRowState State = new BalanceSheetRowState();
			State.BalanceSheetVisualRowManager = BalanceSheetVisualRowManager;
			// A cached hit returns the stored values as is, with all sign and thousand adjustments
			// already applied.
			if (!FindTermInBuffer(null, Term, out Result))
			{
				IPeriodValues PeriodValues = default(IPeriodValues);
				IPeriodValues BalanceSheetValues = default(IPeriodValues);
				Result = null;
				if (State.BalanceSheetVisualRowManager != null) {
					TStringList AccountsIds = GetAccountsConnectedToTerm(Term, State.BalanceSheetVisualRowManager);
					try
					{
						PeriodValues = TCalcPeriodValues.SumPeriodValuesForEachAccount(AccountsManager, AccountsIds, StartDate, EndDate);
						// The balance-sheet sign flip applies only to the balance-sheet part,
						// before the two parts are added.
						if (State.BalanceSheetVisualRowManager.ChangeSign) {
							BalanceSheetValues = TCalcPeriodValues.ChangeSignEachItemInPeriodValues(PeriodValues);
							PeriodValues = null;
							PeriodValues = BalanceSheetValues;
						}
					}
					finally
					{
						AccountsIds.Free();
					}
					// The income-statement manager is not checked for null here, unlike the
					// balance-sheet one.
					AccountsIds = GetAccountsConnectedToTerm(Term, IncomeStatementVisualRowManager);
					try
					{
						BalanceSheetValues = TCalcPeriodValues.SumPeriodValuesForEachAccount(AccountsManager, AccountsIds, StartDate, EndDate);
						if (IncomeStatementVisualRowManager.ChangeSign) {
							IPeriodValues TempIPeriodValues = TCalcPeriodValues.ChangeSignEachItemInPeriodValues(BalanceSheetValues);
							BalanceSheetValues = null;
							BalanceSheetValues = TempIPeriodValues;
						}
					}
					finally
					{
						AccountsIds.Free();
					}
					// Period-by-period sum, e.g. balance 200 plus income 50 gives 250 for that
					// period.
					BalanceSheetValues = TCalcPeriodValues.SumEachItemInPeriodValues(PeriodValues, BalanceSheetValues);
					PeriodValues = null;
					TKeyRatioRowAttributeMetaData KeyRatioRowAttributeMetaData = default(TKeyRatioRowAttributeMetaData);
					// Key-ratio metadata is taken from the balance sheet first and from the income
					// statement only when the balance sheet has none.
					if (HasKeyRatioMetaData(ref State, State.BalanceSheetVisualRowManager))
					{
						KeyRatioRowAttributeMetaData = (TKeyRatioRowAttributeMetaData) State.BalanceSheetVisualRowManager.DataRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"].GetInstance();
					} else
						if (HasKeyRatioMetaData(ref State, IncomeStatementVisualRowManager))
					{
						KeyRatioRowAttributeMetaData = (TKeyRatioRowAttributeMetaData) IncomeStatementVisualRowManager.DataRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"].GetInstance();
					}
					if (KeyRatioRowAttributeMetaData != null)
					{
						TKeyRatioItem KeyRatioItem = KeyRatioRowAttributeMetaData.GetKeyRatioItem(Term);
						// The term-level flip comes after the two parts are combined, so it
						// negates the total: 250 becomes -250.
						if (KeyRatioItem?.ChangeSign == true)
						{
							PeriodValues = TCalcPeriodValues.ChangeSignEachItemInPeriodValues(BalanceSheetValues);
							BalanceSheetValues = PeriodValues;
						}
					}
				}
				// Applied to the final total, e.g. 250000 becomes 250 for a thousands term.
				if (IsThousandsTerm(Term))
				{
					BalanceSheetValues = TCalcPeriodValues.ItemsInPeriodValuesDivBy(BalanceSheetValues, (Currency) 1000);
				}
				// Empty terms and null results are never cached, so they are recomputed on every
				// call.
				if (System.String.Compare(Term, "") != 0 && BalanceSheetValues != null)
				{
					CheckPutItInBuffer(null, Term, BalanceSheetValues);
				}
				Result = BalanceSheetValues;
			}
			return Result;
		}
		/// <summary>
		/// Depth-first walk from Row; a tagged row's match state is passed to its children, and
		/// untagged rows pass on what they received.
		/// </summary>
		private static void CollectAccountIds(ref SubTermsOptions Options, string Term, bool TermInheritedFromParent, TRow Row, TStringList List)
		{
			IRowAttribute RowAttribute = default(IRowAttribute);
			string AttributeTerm = "";
			int i = 0;
			bool LocalTermInheritedFromParent = default(bool);
			LocalTermInheritedFromParent = TermInheritedFromParent;
			if (Row != null && Row is TCustomVisualRow && ((TCustomVisualRow) Row).RowAttributes != null) {
				RowAttribute = ((TCustomVisualRow) Row).RowAttributes.ContainsId("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}");
				if (RowAttribute != null) {
					AttributeTerm = ((TKeyRatioRowAttribute) RowAttribute.GetInstance()).GetTerm();
					// A row tagged "*" matches only under a matching parent. With sub-terms, "R1"
					// matches "R1.2" but not "R12", because the dot is required.
					if ((TermInheritedFromParent && System.String.Compare(AttributeTerm, "*") == 0) || (System.String.Compare(AttributeTerm, Term) == 0 || (Options.IncludeSubTerms && Borland.Delphi.Units.System.Pos(Term + ".", AttributeTerm) == 1))) {
						LocalTermInheritedFromParent = true;
						// Only account rows add ids; matching group rows just mark their subtree
						// as inherited.
						if (Row is TVisualAccountRow) {
							List.Add((Row as TVisualAccountRow).RowAccount.AccountId);
						}
					} else {
						// A non-matching tag cuts off inheritance for the whole subtree below it.
						LocalTermInheritedFromParent = false;
					}
				}
			}
			// Row is dereferenced here even when it was null above, so callers must pass a
			// non-null root.
			for (i = 0; i <= Row.ChildCount - 1; i++) {
				CollectAccountIds(ref Options, Term, LocalTermInheritedFromParent, Row.get_Children(i), List);
			}
		}
		/// <summary>
		/// Case-insensitive: every term starting with R except "R17", and every term starting with
		/// B, is divided by a thousand. Empty and null terms are not.
		/// </summary>
		private static bool IsThousandsTerm(string Term)
		{
			bool Result = false;
			Term = SysUtils.UpperCase(Term);
			if (Term != null && Term.Length > 0 && Term[0] == 'R') {
				Result = System.String.Compare(Term, "R17") != 0;
			} else if (Term != null && Term.Length > 0 && Term[0] == 'B') {
				Result = true;
			}
			return Result;
		}
		/// <summary>
		/// True only when the manager, its data row manager and the key-ratio metadata entry all
		/// exist.
		/// </summary>
		private static bool HasKeyRatioMetaData(ref BalanceSheetRowState State, TVisualRowManager RowManager)
		{
			return (RowManager != null && RowManager.DataRowManager != null) && RowManager.DataRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"] != null;
		}
		static TKeyRatioNorUtils()
		{
		}

		//Ancestor Methods
		public void Free() {TObjectHelper.Free(this);}
		public ClassReference ClassType() {return TObjectHelper.ClassType(this);}
		public static string ClassName(KeyRatioNorUtilsSelf Self) { return TObjectHelper.ClassName(Self); }
		public static bool ClassNameIs(KeyRatioNorUtilsSelf Self,string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
		public static ClassReference ClassParent(KeyRatioNorUtilsSelf Self) { return TObjectHelper.ClassParent(Self); }
		public static System.Type ClassInfo(KeyRatioNorUtilsSelf Self) { return TObjectHelper.ClassInfo(Self); }
		public static bool InheritsFrom(KeyRatioNorUtilsSelf Self,ClassReference AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
		public static System.Reflection.MemberInfo MethodAddress(KeyRatioNorUtilsSelf Self,string AName) { return TObjectHelper.MethodAddress(Self, AName); }
		public static string MethodName(KeyRatioNorUtilsSelf Self,System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
		public object FieldAddress(String AName) {return TObjectHelper.FieldAddress(this, AName);}
		public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}
	}
	;
//----------------------------------------------------------------------------
#if ROW_UNIT_REPEAT // repeat: the unit class KeyRatioNorUnit.Units.KeyRatioNorUnit is built from Units/KeyRatioNor.dpk.cs
	[TUnitName("KeyRatioNorUnit")]
	public class Units
	{
		public class KeyRatioNorUnit
		{
			static KeyRatioNorUnit()
			{
			}
		}
	}
#endif
}
