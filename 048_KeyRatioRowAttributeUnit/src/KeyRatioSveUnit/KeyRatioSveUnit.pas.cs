/*
 * Works out period values for a key ratio term by finding the accounts whose rows in the balance
 * sheet and income statement row trees are tagged with that term. It sums their values over a date
 * range and then applies sign and scaling rules. GetPeriodValuesFromTerm is the main path: it
 * checks an optional static cache, collects account ids through a recursive tree walk, sums and
 * combines the two statements, and stores the result in the cache. The cache exists only between
 * BeginTermBuffer and EndTermBuffer; outside that window lookups miss and nothing is stored.
 * TTermBuffer is the cache entry, holding term, start date, end date and values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using Borland.Vcl;
using Borland.Delphi;

namespace KeyRatioSveUnit 
{
    [global::Borland.Delphi.TUnitNameAttribute("KeyRatioSveUnit")]
    public partial class TKeyRatioSveUtils
    {
        /// <summary>
        /// Shared static cache of TTermBuffer entries; null means caching is off. It has no index,
        /// so lookups scan it in insertion order.
        /// </summary>
        internal static global::Borland.Vcl.TObjectList TermsBuffer = null;

        [global::Borland.Delphi.TMethodAttribute(4u)]
        internal static void CheckPutItInBuffer(TKeyRatioSveUtils.SveUtilsFactory Self, string Term, global::Borland.Delphi.TDateTime StartDate, global::Borland.Delphi.TDateTime EndDate, global::AMPeriodValueUnit.IPeriodValues Value)
        {
            // Without an open buffer the value is simply discarded.
            if (TermsBuffer != null) {
                TermsBuffer.Add(new global::KeyRatioSveUnit.TTermBuffer(Term, StartDate, EndDate, Value));
            };
        }

        /// <summary>
        /// Linear search for the first entry whose term matches exactly, case included, and whose
        /// start and end dates are equal. On a miss the out value is null and the result false.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(4u)]
        internal static bool FindTermInBuffer(TKeyRatioSveUtils.SveUtilsFactory Self, string Term, global::Borland.Delphi.TDateTime StartDate, global::Borland.Delphi.TDateTime EndDate, out global::AMPeriodValueUnit.IPeriodValues TermBufferValue)
        {
            global::KeyRatioSveUnit.TTermBuffer TermBuffer;
            int i = 0;
            int stop = 0;
            bool Result = false;
            TermBufferValue = null;
            if (TermsBuffer != null) {
                for (i = 0, stop = TermsBuffer.Count - 1; i <= stop; i++) {
                    TermBuffer = (global::KeyRatioSveUnit.TTermBuffer)(TermsBuffer[i]);
                    if ((global::Borland.Delphi.Units.System.CompareStr(TermBuffer.Term, Term) == 0) && (TermBuffer.StartDate == StartDate) && (TermBuffer.EndDate == EndDate)) {
                        Result = true;
                        TermBufferValue = TermBuffer.TermValues;
                        break;
                    };
                };
            };
            return Result;
        }

        /// <summary>
        /// Returns a new list that the caller must free, holding each matching account id once, in
        /// sorted order. The walk starts at the manager's root with no inherited term.
        /// </summary>
        internal static global::Borland.Vcl.TStringList GetAccountsListConnectedToTerm([global::System.Runtime.InteropServices.In] string Term, global::AccountVisualRows.TVisualRowManager VisualRowManager, bool IncludeSubTerms)
        {
            TermSearchState SearchState = new TermSearchState();
            SearchState.IncludeSubTerms = IncludeSubTerms;
            global::Borland.Vcl.TStringList Result = new global::Borland.Vcl.TStringList();
            // Duplicates only take effect on a sorted list, so the list is sorted.
            Result.Sorted = true;
            Result.Duplicates = global::Borland.Vcl.TDuplicates.dupIgnore;
            CollectAccountIdsForTerm(ref SearchState, Term, false, VisualRowManager.Root, Result);
            return Result;
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static void BeginTermBuffer(TKeyRatioSveUtils.SveUtilsFactory Self)
        {
            // Starts caching; calling it again replaces the list with an empty one, so earlier
            // entries are no longer found.
            TermsBuffer = new global::Borland.Vcl.TObjectList();
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static void EndTermBuffer(TKeyRatioSveUtils.SveUtilsFactory Self)
        {
            // FreeAndNil works on a variable, so the field is copied to a local, freed and set to
            // nil there, and the nil is copied back; afterwards caching is off.
            object _contextObj1 = TermsBuffer;            global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref _contextObj1);
            TermsBuffer = (global::Borland.Vcl.TObjectList)_contextObj1;
        }

        /// <summary>
        /// Exact-term variant: a row matches when its term equals Term, or when its term is '*' and
        /// it sits below a matching row.
        /// </summary>
        public static global::Borland.Vcl.TStringList GetAccountsConnectedToTerm([global::System.Runtime.InteropServices.In] string Term, global::AccountVisualRows.TVisualRowManager VisualRowManager)
        {
            return GetAccountsListConnectedToTerm(Term, VisualRowManager, false);
        }

        /// <summary>
        /// Also matches sub-terms, meaning any row term that starts with Term followed by a dot.
        /// </summary>
        public static global::Borland.Vcl.TStringList GetAccountsConnectedToTermIncSubTerms([global::System.Runtime.InteropServices.In] string Term, global::AccountVisualRows.TVisualRowManager VisualRowManager)
        {
            return GetAccountsListConnectedToTerm(Term, VisualRowManager, true);
        }

        /// <summary>
        /// Returns cached values when present. Otherwise, and only when a balance sheet manager is
        /// given, it sums the balance sheet accounts and the income statement accounts for the term
        /// separately, negating each sum whose manager has ChangeSign set, and adds the two. The
        /// term's own ChangeSign from key ratio metadata then negates the total, and
        /// thousands-scaled terms are divided by 1000. Without a balance sheet manager nothing is
        /// summed.
        /// </summary>
        public static global::AMPeriodValueUnit.IPeriodValues GetPeriodValuesFromTerm(global::AccountsManagerInterfaceUnit.IAccountsManager AccountsManager, string Term, global::AccountVisualRows.TVisualRowManager BalanceSheetVisualRowManager, global::AccountVisualRows.TVisualRowManager IncomeStatementVisualRowManager, [global::System.Runtime.InteropServices.In] global::Borland.Delphi.TDateTime StartDate, [global::System.Runtime.InteropServices.In] global::Borland.Delphi.TDateTime EndDate)
        {
            // Context only carries the balance sheet manager for the checks below.
            PeriodValuesContext Context = new PeriodValuesContext();
            Context.BalanceSheetVisualRowManager = BalanceSheetVisualRowManager;
            global::Borland.Vcl.TStringList AccountList;
            global::KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData KeyRatioRowAttributeMetaData;
            global::KeyRatioRowAttributeUnit.TKeyRatioItem KeyRatioItem;
            global::AMPeriodValueUnit.IPeriodValues PeriodValues;
            if (!global::KeyRatioSveUnit.TKeyRatioSveUtils.FindTermInBuffer(SveUtilsFactory.Instance, Term, StartDate, EndDate, out PeriodValues)) {
                global::AMPeriodValueUnit.IPeriodValues PeriodValues1 = null;
                global::AMPeriodValueUnit.IPeriodValues PeriodValues2 = null;
                PeriodValues = null;
                // The income statement is summed only inside this branch, so both statements are
                // included or neither is.
                if (Context.BalanceSheetVisualRowManager != null) {
                    AccountList = GetAccountsConnectedToTerm(Term, Context.BalanceSheetVisualRowManager);
                    try {
                        PeriodValues1 = global::AMPeriodValueUnit.TCalcPeriodValues.SumPeriodValuesForEachAccount(AccountsManager, AccountList, StartDate, EndDate);
                        // Negation is applied per statement before the two sums are added, so only
                        // a statement whose manager has ChangeSign set enters the total negated.
                        if (Context.BalanceSheetVisualRowManager.ChangeSign) {
                            PeriodValues2 = global::AMPeriodValueUnit.TCalcPeriodValues.ChangeSignEachItemInPeriodValues(PeriodValues1);
                            PeriodValues1 = PeriodValues2;
                            PeriodValues2 = null;
                        };
                    } finally {
                        AccountList.Free();
                    };
                    AccountList = GetAccountsConnectedToTerm(Term, IncomeStatementVisualRowManager);
                    try {
                        PeriodValues2 = global::AMPeriodValueUnit.TCalcPeriodValues.SumPeriodValuesForEachAccount(AccountsManager, AccountList, StartDate, EndDate);
                        // Same per-statement rule as for the balance sheet, applied to the income
                        // statement sum.
                        if (IncomeStatementVisualRowManager.ChangeSign) {
                            global::AMPeriodValueUnit.IPeriodValues PeriodValues3 = global::AMPeriodValueUnit.TCalcPeriodValues.ChangeSignEachItemInPeriodValues(PeriodValues2);
                            PeriodValues2 = PeriodValues3;
                        };
                    } finally {
                        AccountList.Free();
                    };
                    // Example: a balance sheet sum of 100 with ChangeSign set becomes -100, an
                    // income statement sum of 30 without it stays 30, and the total is -70.
                    PeriodValues = global::AMPeriodValueUnit.TCalcPeriodValues.SumEachItemInPeriodValues(PeriodValues1, PeriodValues2);
                    PeriodValues1 = null;
                    PeriodValues2 = null;
                    KeyRatioRowAttributeMetaData = null;
                    // Metadata comes from the balance sheet manager when it has the key ratio
                    // entry, otherwise from the income statement manager; once the first is found
                    // the second is not consulted.
                    if (HasKeyRatioMetaData(ref Context, Context.BalanceSheetVisualRowManager)) {
                        KeyRatioRowAttributeMetaData = (global::KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData)Context.BalanceSheetVisualRowManager.DataRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"].GetInstance();
                    } else if (HasKeyRatioMetaData(ref Context, IncomeStatementVisualRowManager)) {
                        KeyRatioRowAttributeMetaData = (global::KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData)IncomeStatementVisualRowManager.DataRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"].GetInstance();
                    };
                    if (KeyRatioRowAttributeMetaData != null) {
                        KeyRatioItem = KeyRatioRowAttributeMetaData.GetKeyRatioItem(Term);
                        // A term with no item in the metadata keeps its sign unchanged.
                        if ((KeyRatioItem != null) && KeyRatioItem.ChangeSign) {
                            PeriodValues1 = global::AMPeriodValueUnit.TCalcPeriodValues.ChangeSignEachItemInPeriodValues(PeriodValues);
                            PeriodValues = PeriodValues1;
                        };
                    };
                };
                // Scaling comes after all sign changes; for example a total of -70000 for term
                // 'B1' becomes -70.
                if (TKeyRatioSveUtils.IsThousandsScaledTerm(Term)) {
                    PeriodValues = AMPeriodValueUnit.TCalcPeriodValues.ItemsInPeriodValuesDivBy(PeriodValues, (global::Borland.Delphi.Currency)1000);
                };
                // An empty term or a null result is never cached, so such calls are recomputed
                // every time.
                if ((global::Borland.Delphi.Units.System.CompareStr(Term, "") != 0) && (PeriodValues != null)) {
                    TKeyRatioSveUtils.CheckPutItInBuffer(TKeyRatioSveUtils.SveUtilsFactory.Instance, Term, StartDate, EndDate, PeriodValues);
                };
            };
            return PeriodValues;
        }

        /// <summary>
        /// Free and the class-information members below only forward to TObjectHelper, passing this
        /// instance or Self.
        /// </summary>
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ClassReference))]
        public global::Borland.Delphi.ClassReference ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TKeyRatioSveUtils.SveUtilsFactory Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TKeyRatioSveUtils.SveUtilsFactory Self, [global::System.Runtime.InteropServices.In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ClassReference))]
        public static global::Borland.Delphi.ClassReference ClassParent(TKeyRatioSveUtils.SveUtilsFactory Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static global::System.Type ClassInfo(TKeyRatioSveUtils.SveUtilsFactory Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TKeyRatioSveUtils.SveUtilsFactory Self, global::Borland.Delphi.ClassReference AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(TKeyRatioSveUtils.SveUtilsFactory Self, [global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TKeyRatioSveUtils.SveUtilsFactory Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TKeyRatioSveUtils()
        {
            // Running the unit's class constructor first ensures its static setup has happened
            // before this class is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioSveUnit.Units.KeyRatioSveUnit).TypeHandle);
        }

        /// <summary>
        /// Depth-first walk that adds the account id of every matching account row. A row matches
        /// when its term equals Term, when IncludeSubTerms is set and its term starts with Term
        /// plus a dot, or when its term is '*' and the nearest tagged ancestor matched. A row
        /// without the key ratio attribute passes the parent's flag through unchanged. A tagged row
        /// that does not match clears the flag for its whole subtree.
        /// </summary>
        private static void CollectAccountIdsForTerm([global::System.Runtime.InteropServices.In] ref TermSearchState SearchState, [global::System.Runtime.InteropServices.In] string Term, bool TermInheritedFromParent, global::RowUnit.TRow Row, global::Borland.Vcl.TStringList List)
        {
            int ChildIndex = 0;

            bool LocalTermInheritedFromParent = TermInheritedFromParent;
            if ((Row != null) && (Row is global::CustomVisualRows.TCustomVisualRow) && (((global::CustomVisualRows.TCustomVisualRow)Row).RowAttributes != null)) {
                global::RowAttributeUnit.IRowAttribute RowAttribute = ((global::CustomVisualRows.TCustomVisualRow)Row).RowAttributes.ContainsId("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}");
                if (RowAttribute != null) {
                    var S = ((global::KeyRatioRowAttributeUnit.TKeyRatioRowAttribute)RowAttribute.GetInstance()).GetTerm();
                    // For Term 'R1' with sub-terms on, 'R1.2' matches because Pos finds 'R1.' at
                    // position 1, while 'R10' does not because it does not start with 'R1.'. A '*'
                    // row matches only when the flag is inherited.
                    if (((TermInheritedFromParent) && (global::Borland.Delphi.Units.System.CompareStr(S, "*") == 0)) || ((global::Borland.Delphi.Units.System.CompareStr(S, Term) == 0) || ((SearchState.IncludeSubTerms) && (global::Borland.Delphi.Units.System.Pos(Term + ".", S) == 1)))) {
                        LocalTermInheritedFromParent = true;
                        // Rows that are not account rows can still match and pass the flag to
                        // their children, but only account rows add ids.
                        if (Row is global::AccountVisualRows.TVisualAccountRow) {
                            List.Add((Row as global::AccountVisualRows.TVisualAccountRow).RowAccount.AccountId);
                        };
                    } else {
                        LocalTermInheritedFromParent = false;
                    };
                };
            };
            // Children are visited whether or not this row matched, since a deeper row may carry
            // the term itself.
            for (ChildIndex = 0; ChildIndex <= Row.ChildCount - 1; ChildIndex++) {
                CollectAccountIdsForTerm(ref SearchState, Term, LocalTermInheritedFromParent, Row.get_Children(ChildIndex), List);
            };
        }

        /// <summary>
        /// Upper-cases the term, then returns true for terms starting with 'B' and for terms
        /// starting with 'R' other than exactly 'R17'. Everything else, including an empty term, is
        /// false. For example 'r5' becomes 'R5' and is true, 'r17' becomes 'R17' and is false, and
        /// 'K1' is false.
        /// </summary>
        private static bool IsThousandsScaledTerm(string Term)
        {
            bool Result = false;
            Term = global::Borland.Vcl.Units.SysUtils.UpperCase(Term, global::Borland.Vcl.TLocaleOptions.loUserLocale);
            if ((!string.IsNullOrEmpty(Term)) && (Term[0] == 'R')) {
                Result = global::Borland.Delphi.Units.System.CompareStr(Term, "R17") != 0;
            } else if ((!string.IsNullOrEmpty(Term)) && (Term[0] == 'B')) {
                Result = true;
            };
            return Result;
        }

        /// <summary>
        /// True when the manager, its data row manager and a metadata entry under the key ratio
        /// attribute id all exist; Context is not read.
        /// </summary>
        private static bool HasKeyRatioMetaData([global::System.Runtime.InteropServices.In] ref PeriodValuesContext Context, global::AccountVisualRows.TVisualRowManager RowManager)
        {
            return (RowManager != null) && (RowManager.DataRowManager != null) && (RowManager.DataRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"] != null);
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute("KeyRatioSveUnit")]
    public partial class TTermBuffer
    {
        internal string FTerm;
        internal global::AMPeriodValueUnit.IPeriodValues FTermValues;
        internal global::Borland.Delphi.TDateTime FEndDate;
        internal global::Borland.Delphi.TDateTime FStartDate;

        /// <summary>
        /// Cache entry whose values are set once here and exposed only through read-only
        /// properties; the values reference is stored as given.
        /// </summary>
        public TTermBuffer(string Term, global::Borland.Delphi.TDateTime StartDate, global::Borland.Delphi.TDateTime EndDate, global::AMPeriodValueUnit.IPeriodValues TermValues)
        {
            FTerm = Term;
            FTermValues = TermValues;
            FStartDate = StartDate;
            FEndDate = EndDate;
        }

        [global::System.ComponentModel.Browsable(false)]
        public string Term
        {
            get {
                return FTerm;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::AMPeriodValueUnit.IPeriodValues TermValues
        {
            get {
                return FTermValues;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::Borland.Delphi.TDateTime StartDate
        {
            get {
                return FStartDate;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::Borland.Delphi.TDateTime EndDate
        {
            get {
                return FEndDate;
            }
        }

        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ClassReference))]
        public global::Borland.Delphi.ClassReference ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TTermBuffer.SveTermBufferFactory Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TTermBuffer.SveTermBufferFactory Self, [global::System.Runtime.InteropServices.In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ClassReference))]
        public static global::Borland.Delphi.ClassReference ClassParent(TTermBuffer.SveTermBufferFactory Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static global::System.Type ClassInfo(TTermBuffer.SveTermBufferFactory Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TTermBuffer.SveTermBufferFactory Self, global::Borland.Delphi.ClassReference AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(TTermBuffer.SveTermBufferFactory Self, [global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TTermBuffer.SveTermBufferFactory Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TTermBuffer()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioSveUnit.Units.KeyRatioSveUnit).TypeHandle);
        }
    }
}
