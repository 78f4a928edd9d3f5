/*
 * Declares byte-backed enumerations, small auto-layout state structs and interfaces for
 * expressions, operators, queries and account-id list validation, along with one nested helper
 * class for each of sixteen classes such as TTaExpression, TTaJournalEntry and TXml. Each helper's
 * instance constructor stores the type handle of its enclosing class in FInstanceTypeHandle. The
 * helpers for TTaQueryDataList, TJournalIdExpression and TJournalEntryIdExpression also set
 * FClassParent to a value held by their base class's helper. Each helper's static constructor
 * creates one helper instance, stores it in a static field and then forces the enclosing class's
 * own static constructor to run. Each helper's __n44d8890f883820620ec58307 method creates a new
 * instance of the enclosing class from the arguments it receives. Because every enum is
 * byte-backed, member order fixes the numeric values, and some enums add alias names that share an
 * earlier member's value.
 */
using System;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using JournalEntryTestUnit;
using TaStatementUnit;
using AccountIdExpressionUnit;
using TaExpressionUnit;
namespace LedgerEntryRelationshipExpressionUnit
{
	/// <summary>
	/// Auto layout lets the runtime reorder these fields, so the struct cannot be marshaled to
	/// unmanaged code by its layout. As a value type, an assignment copies the bool and Currency
	/// fields, but the object fields in the copy still point at the same journal entry, ledger
	/// entries and lists.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TLedgerEntryRelationshipState
	{
		public TTaJournalEntry JournalEntry;
		public TTaLedgerEntry ALedgerEntry;
		public ITaNotifyApp AppData;
		/// <summary>
		/// This field and ContraAccountIdsToUse hold two separate TAccountIdList references, which
		/// can point to different lists or to the same one.
		/// </summary>
		public TAccountIdList AccountIdsToUse;
		public TAccountIdList ContraAccountIdsToUse;
		/// <summary>
		/// This flag and PercentageCanBeCalculated both start as false in a default instance. Any
		/// code that reads CalculatedPercentage should check PercentageCanBeCalculated first.
		/// </summary>
		public bool AtLeastOneContraAccountIdOccurrenceExists;
		public bool PercentageCanBeCalculated;
		public Currency CalculatedPercentage;
		public bool AdjustPercentageSign;
		/// <summary>
		/// The sixteen Expected fields form eight pairs, one for each combination of amount 1 or 2,
		/// hundredth or whole-amount rounding, and variant 1 or 2, because 2 × 2 × 2 = 8. Each pair
		/// holds a contra account amount and a percentage-case amount.
		/// </summary>
		public Currency ExpectedContraAccountAmount1RoundedToNearestHundredthVariant1;
		public Currency ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1;
		public Currency ExpectedContraAccountAmount1RoundedToNearestHundredthVariant2;
		public Currency ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2;
		public Currency ExpectedContraAccountAmount2RoundedToNearestHundredthVariant1;
		public Currency ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1;
		public Currency ExpectedContraAccountAmount2RoundedToNearestHundredthVariant2;
		public Currency ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2;
		public Currency ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant1;
		public Currency ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1;
		public Currency ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant2;
		public Currency ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2;
		public Currency ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant1;
		public Currency ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1;
		public Currency ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant2;
		public Currency ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2;
		/// <summary>
		/// This field holds a single ledger entry, while AContraAccountLedgerEntryCollection below
		/// holds a list of them. Both are null in a default instance.
		/// </summary>
		public TTaLedgerEntry LedgerEntryWithContraAccount;
		public TTaLedgerEntryList AContraAccountLedgerEntryCollection;
	}
}

namespace SuperAccountIdExpressionUnit
{
	/// <summary>
	/// The TUnitName attribute tags the enum with its unit name. The first member, vailecSucceeded,
	/// has the value 0, so it is also what a default-initialized variable of this type holds.
	/// </summary>
	[Borland.Delphi.TUnitName("SuperAccountIdExpressionUnit")]
	public enum TValidateAccountIdListErrorCode : byte
	{
		vailecSucceeded,
		vailecEmpty,
		vailecInvalidCharacter,
		//Two different expected errors are:
		//excluded accounts beginning delimiter ;(';') without end delimiter ; (')')) and
		//include accounts end delimiter (')') without begin delimiter (';').
		vailecExcludedAccountsBeginningDelimiterWithoutEndDelimiter,
		/// <summary>
		/// The members run from 0 for vailecSucceeded to 15 for
		/// vailecSameAccountIncludedInBothLists. Inserting a new code in the middle renumbers every
		/// code after it.
		/// </summary>
		vailecExcludedAccountsEndDelimiterWithoutBeginningDelimiter,
		vailecAccountIntervalSymbolWithoutAnAccountBeforeIt,
		vailecAccountIntervalSymbolWithoutAnAccountAfterIt,
		vailecAccountIntervalSymbolsOnBothSidesOfAnAccount,
		vailecTwoAccountsDirectlyAfterEachOther,
		vailecInvalidAccountId,
		/// <summary>
		/// This code and the next one split interval-order errors into two cases: both ends of the
		/// interval are equal, or the first end is greater than the second.
		/// </summary>
		vailecFirstAccountIdEqualToSecondAccountIdInInterval,
		vailecFirstAccountIdGreatherThanSecondAccountIdInInterval,
		/// <summary>
		/// The last four codes concern how accounts are included and excluded, as opposed to the
		/// syntax checks above them.
		/// </summary>
		vailecAccountExcludedWithoutBeeingIncluded,
		vailecAccountIncludedMultipleTimes,
		vailecAccountExcludedMultipleTimes,
		vailecSameAccountIncludedInBothLists,
	}
}

namespace TaErrorInterfaceUnit
{
	/// <summary>
	/// The fixed Guid attribute gives the interface a stable COM identity. Changing the Guid breaks
	/// any COM client bound to the old one.
	/// </summary>
	[Borland.Delphi.TUnitName("TaErrorInterfaceUnit")]
	[Guid("C56FCBF9-20B9-46D1-8634-E5B851C8F7A2")]
	public interface ITaError
	{
		/// <summary>
		/// Browsable(false) hides this property, and the two members below, from design-time
		/// property grids. It does not limit access at run time.
		/// </summary>
		[Browsable(false)]
		string Msg
		{
			get;
		}

		[Browsable(false)]
		string Id
		{
			get;
		}

		/// <summary>
		/// IndexerName makes the indexer visible under the name PropertyValue instead of the
		/// default Item, for languages that use the name. This is the only member of the interface
		/// with a setter.
		/// </summary>
		[Browsable(false)]
		[IndexerName("PropertyValue")]
		string this[string PropertyId]
		{
			get;
			set;
		}
	}
}

namespace TaExpressionUnit
{
	/// <summary>
	/// The three values are 0, 1 and 2. Both, Debit and Credit are alias names for those same
	/// values.
	/// </summary>
	[Borland.Delphi.TUnitName("TaExpressionUnit")]
	public enum TAmountDebitCreditChoice : byte
	{
		adccAmount,
		adccDebit,
		adccCredit,
		/// <summary>
		/// Both and adccAmount have the same underlying value, 0, so comparisons cannot tell them
		/// apart. Enum.ToString may return either name for that value.
		/// </summary>
		Both = adccAmount, Debit = adccDebit, Credit = adccCredit,
	}

	/// <summary>
	/// Only the first three members are distinct values, 0, 1 and 2. The remaining nine names are
	/// aliases that map onto those three.
	/// </summary>
	[Borland.Delphi.TUnitName("TaExpressionUnit")]
	public enum TBothDebitCreditChoice : byte
	{
		bdccBoth,
		bdccDebit,
		bdccCredit,
		BothDebitCreditChoiceBoth = bdccBoth, BothDebitCreditChoiceDebit = bdccDebit, BothDebitCreditChoiceCredit = bdccCredit, // 001's Apta printout's names
		bdcBoth = bdccBoth, bdcDebit = bdccDebit, bdcCredit = bdccCredit, // 001's Apta test frame's names
		dccAll = bdccBoth, dccDebit = bdccDebit, dccCredit = bdccCredit, // 073's deleted-queries dialog's names
	}

	/// <summary>
	/// The values are None 0, Old 1, New 2 and Both 3. This mirrors
	/// TChartOfAccountsTypesStatementCanBeUsedWith in TaStatementUnit, but the two are separate
	/// types, so values must be cast to move between them.
	/// </summary>
	[Borland.Delphi.TUnitName("TaExpressionUnit")]
	public enum TChartOfAccountsTypesExpressionCanBeUsedWith : byte
	{
		coatecbuwNone,
		coatecbuwOld,
		coatecbuwNew,
		coatecbuwBoth,
	}

	/// <summary>
	/// There are three kinds of date expression, numbered 0 to 2.
	/// </summary>
	[Borland.Delphi.TUnitName("TaExpressionUnit")]
	public enum TDateExpressionType : byte
	{
		detDate,
		detDayNumber,
		detPeriod,
	}

	/// <summary>
	/// The members run from etJournalId at 0 to etAccountPeriodLedgerEntryOccurrenceCount at 42.
	/// That is 43 values, which fits within the byte backing type.
	/// </summary>
	[Borland.Delphi.TUnitName("TaExpressionUnit")]
	public enum TExpressionType : byte
	{
		etJournalId,
		etJournalEntryId,
		etJournalEntryDate,
		etJournalEntryText,
		etJournalEntryRegisteredDate,
		etJournalEntryTotal,
		etJournalEntryLedgerEntryCount,
		etLedgerEntryAccountId,
		etLedgerEntryAmount,
		etLedgerEntryText,
		etLedgerEntryObject,
		etLedgerEntryDate,
		etSecondLedgerEntryAccountId,
		etSecondLedgerEntryAmount,
		etSecondLedgerEntryText,
		etSecondLedgerEntryObject,
		etSecondLedgerEntryDate,
		etLedgerEntryRelationship,
		etAccountId,
		etAccountJournalEntryDate,
		etAccountPeriodLedgerEntryCount,
		etAccountPeriodBalanceChange,
		etAccountOpeningPeriodBalance,
		etAccountClosingPeriodBalance,
		etAccountLedgerEntryCount,
		etAccountBalanceChange,
		etAccountOpeningBalance,
		etAccountClosingBalance,
		etJournalEntryRelationship,
		etContraAccountLedgerEntryAmount,
		etContraAccountLedgerEntryText,
		etContraAccountLedgerEntryObject,
		etContraAccountLedgerEntryDate,
		etSizeSampling,
		etAuditSampling,
		etAccountOccurringBalance,//Et is an abbreviation for express type.
		etAccountBalanceOccurrenceCount,
		etAccountOccurringLedgerEntry,
		etAccountLedgerEntryOccurrenceCount,
		etAccountOccurringPeriodBalance,
		etAccountPeriodBalanceOccurrenceCount,
		etAccountOccurringPeriodLedgerEntry,
		etAccountPeriodLedgerEntryOccurrenceCount,
	}

	/// <summary>
	/// The value 0 is oieNoExpression, so a default variable of this type means there is no
	/// operator.
	/// </summary>
	[Borland.Delphi.TUnitName("TaExpressionUnit")]
	public enum TOperatorInExpression : byte
	{
		oieNoExpression,
		oieEqualTo,
		oieNotEqualTo,
		oieGreatherThan,
		oieGreatherThanOrEqualTo,
		oieLessThan,
		oieLessThanOrEqualTo,
		oieInInterval,
		oieNotInInterval,
		oieBeginsWith,
		oieEndsWith,
		oieContains,
		oieBeginsNotWith,
		oieEndsNotWith,
		oieContainsNot,
		oieDoubleJournalEntryId,
		oieUnbalancedJournalEntry,
		oieMissingOrInvalid,
		oieNoPercentage,
		oieDoubleJournalEntry,
		oieSmallestLedgerEntries,
		oieMediumLedgerEntries,
		oieLargestLedgerEntries,
		oieSmallestJournalEntries,
		oieMediumJournalEntries,
		oieLargestJournalEntries,
		oieMonetaryUnitSampling,
		oieNJMonetaryUnitSampling,
		oieLEPhysicalUnitSampling,
		oieJEPhysicalUnitSampling,
		oieJEGPhysicalUnitSampling,
		/// <summary>
		/// These four members share one line but still continue the numbering. They take the values
		/// 31, 32, 33 and 34, after oieJEGPhysicalUnitSampling at 30.
		/// </summary>
		oieLENHypergeometricUnitSampling, oieLERandomUnitSampling, oieLENRandomUnitSampling, oieLEPPSRandomUnitSampling, // named by TAuditSamplingExpression
	}

	/// <summary>
	/// The four variants are numbered 0 to 3, with otvNormal as the default.
	/// </summary>
	[Borland.Delphi.TUnitName("TaExpressionUnit")]
	public enum TOperatorTextVariant : byte
	{
		otvNormal,
		otvDate,
		otvNumberOf,
		otvRelationshipAndOccurrences,
	}

	[Borland.Delphi.TUnitName("TaExpressionUnit")]
	public partial class TTaExpression
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class j : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// The instance constructor first runs the base constructor and then records
			/// TTaExpression's type handle, which overwrites anything the base set in
			/// FInstanceTypeHandle.
			/// </summary>
			public j() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaExpression).TypeHandle;
			}

			/// <summary>
			/// This runs once, when the type is first used. It stores a new helper in fx and then
			/// calls RunClassConstructor, so TTaExpression's own static initialization is complete
			/// before the helper is relied on.
			/// </summary>
			static j()
			{
				fx = new TTaExpression.j();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaExpression).TypeHandle);
			}

			/// <summary>
			/// This method returns a new TTaExpression built from the given expression type. The
			/// return type is object, so callers must cast the result.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TExpressionType AExpressionType)
			{
				return new TTaExpression(AExpressionType);
			}
		}
	}
}

namespace TaQueryDataUnit
{
	/// <summary>
	/// The values are qdsNone 0, qdsDemandsAction 1 and qdsApproved 2, so a default value is
	/// qdsNone.
	/// </summary>
	[Borland.Delphi.TUnitName("TaQueryDataUnit")]
	public enum TQueryDataStatus : byte
	{
		qdsNone,
		qdsDemandsAction,
		qdsApproved,
	}

	[Borland.Delphi.TUnitName("TaQueryDataUnit")]
	public partial class TTaQueryDataList : SortedObjectListUnit.TSortedObjectList
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class o : SortedObjectListUnit.TSortedObjectList.__nfc644e9d1568c363e14b4e80
		{
			public o() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaQueryDataList).TypeHandle;
				// This links the TTaQueryDataList helper to the value held in
				// __nb235c1e93c71e7796b98d39c on its base list's helper class. That value must
				// already be set when this constructor runs.
				FClassParent = SortedObjectListUnit.TSortedObjectList.__nfc644e9d1568c363e14b4e80.__nb235c1e93c71e7796b98d39c;
			}

			static o()
			{
				// The static constructor assigns gc before forcing TTaQueryDataList's static
				// constructor to run, so gc is already set by the time that constructor runs.
				gc = new TTaQueryDataList.o();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaQueryDataList).TypeHandle);
			}

			/// <summary>
			/// This method creates an empty TTaQueryDataList through its parameterless constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				return new TTaQueryDataList();
			}
		}
	}

	[Borland.Delphi.TUnitName("TaQueryDataUnit")]
	public partial class TTaQueryData
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class p : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// This is the same helper pattern as TTaExpression.j, bound to TTaQueryData, with the
			/// static instance kept in gd.
			/// </summary>
			public p() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaQueryData).TypeHandle;
			}

			static p()
			{
				gd = new TTaQueryData.p();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaQueryData).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TTaQueryData();
			}
		}
	}
}

namespace TaQueryMiscellaneousRoutinesUnit
{
	/// <summary>
	/// This struct groups a delimiter, the string being searched and an int position. Being a value
	/// type, it is copied on assignment, so a position advanced in a copy does not change the
	/// original.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TWordSearchState
	{
		public string aWordDelimiter;
		public string AStringWithWords;
		public int APosition;
	}
}

namespace TaQueryTreeNodeUnit
{
	[Borland.Delphi.TUnitName("TaQueryTreeNodeUnit")]
	public enum TQueryAddOption : byte
	{
		qaoBefore,
		qaoAfter,
		qaoAsChild,
	}
}

namespace TaStatementUnit
{
	/// <summary>
	/// This struct pairs an expression type with an int version number. Because it uses auto
	/// layout, it is kept in managed code only.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TExpressionVersionInfo
	{
		public TExpressionType ExpressionType;
		public int VersionNumber;
	}

	/// <summary>
	/// The Result field holds a TTaStatement reference next to its version number. Copying the
	/// struct copies only that reference, not the statement itself.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TStatementVersionInfo
	{
		public TTaStatement Result;
		public int VersionNumber;
	}

	/// <summary>
	/// IAppData declares two members, GetDataProvider and GetActiveChartOfAccounts. ITaNotifyApp
	/// below declares a GetDataProvider with the same signature, so one class can implement both
	/// interfaces with a single method.
	/// </summary>
	[Borland.Delphi.TUnitName("TaStatementUnit")]
	public interface IAppData
	{
		DataProviderInterfaceUnit.IDataProvider GetDataProvider();
		string GetActiveChartOfAccounts();
	}

	/// <summary>
	/// Implementers must supply every member listed here. Several members come as Get and Set pairs
	/// for the same setting, such as the debit-and-credit-separated flag and the full-setting flag.
	/// </summary>
	[Borland.Delphi.TUnitName("TaStatementUnit")]
	public interface ITaNotifyApp
	{
		void RebuildQueryTree();
		void RepaintQueryTree();
		bool AllowedAccessLevel(TransactionAnalysisTypes.TQueryAccessLevel QueryAccessLevel);
		/// <summary>
		/// The DefaultParameterValue attribute records qalStandard as the default access level in
		/// the parameter metadata.
		/// </summary>
		IXMLDocument GetQueryDOMDocument([DefaultParameterValue(TransactionAnalysisTypes.TQueryAccessLevel.qalStandard)] TransactionAnalysisTypes.TQueryAccessLevel QueryAccessLevel, [In, DefaultParameterValue("")] string QueryId);
		void SaveQueryDOMDocument(TransactionAnalysisTypes.TQueryAccessLevel QueryAccessLevel, [In] string QueryId, IXMLDocument Document);
		TaQueryDataUnit.TTaQueryDataList GetQueryData();
		AccountsManagerInterfaceUnit.IAccountsManager GetAccountsManager();
		CustomVisualRows.TCustomVisualRowManager GetVisualRowManager(TRowManagerType RowManagerType);
		DataProviderInterfaceUnit.IDataProvider GetDataProvider();
		void CallToExecute(object Query, bool Start);
		string GetCurrentFinancialYearStr();
		AccountsManagerInterfaceUnit.IFinancialYear GetCurrentFinancialYear();
		int GetCurrentFinancialYearUniqueId();
		bool FileIsImported();
		TransactionAnalysisTypes.TJournalEntryQuerySortOrder GetJournalEntryQuerySortOrder();
		/// <summary>
		/// The three values come back through ref parameters, so callers must pass initialized
		/// variables. The bool result is returned separately from those values.
		/// </summary>
		bool GetJournalEntryStatementTypeInfo(ref TransactionAnalysisTypes.TReportContentsType ReportContentsType, ref TransactionAnalysisTypes.TReportLayoutType ReportLayoutType, ref bool DebitAndCreditSeparated);
		bool GetJournalEntryQueryReportFullSetting();
		bool GetJournalEntryQueryReportDebitAndCreditSeparated();
		bool GetShowReportTypeDialogOnlyWhenShiftKeyIsPressed();
		void SetJournalEntryQueryReportDebitAndCreditSeparated(bool Value);
		void SetJournalEntryQueryReportFullSetting(bool Value);
		bool GetDoAdvancedValidationOfFiveDigitAccountIds();
		string FindQueryCaption(string QueryId);
		/// <summary>
		/// This getter and SetMUSRandomStartWhenLastEvaluated, together with the Randomize seed
		/// pair below, let callers read and store the int values kept from the last evaluation.
		/// </summary>
		int GetMUSRandomStartWhenLastEvaluated();
		void SetMUSRandomStartWhenLastEvaluated(int Value);
		int GetRandomizeSeedWhenLastEvaluated();
		void SetRandomizeSeedWhenLastEvaluated(int Value);
		bool GetQueryRunByResortAction();
		bool NewChartOfAccountsTypeActive();
		bool OldChartOfAccountsTypeActive();
		int MaxLengthForFinancialYear();
	}

	/// <summary>
	/// The numbering matches TChartOfAccountsTypesExpressionCanBeUsedWith, with None 0, Old 1, New
	/// 2 and Both 3.
	/// </summary>
	[Borland.Delphi.TUnitName("TaStatementUnit")]
	public enum TChartOfAccountsTypesStatementCanBeUsedWith : byte
	{
		coatscbuwNone,
		coatscbuwOld,
		coatscbuwNew,
		coatscbuwBoth,
	}

	[Borland.Delphi.TUnitName("TaStatementUnit")]
	public enum TRowManagerType : byte
	{
		rmtBalanceSheet,
		rmtIncomeStatement,
	}

	/// <summary>
	/// Besides true and false, there is a third answer, numbered 2, for a false result combined
	/// with a request to edit the query.
	/// </summary>
	[Borland.Delphi.TUnitName("TaStatementUnit")]
	public enum TStatementIsValidForCurrentCOATAnswer : byte
	{
		sivfccoataTrue,
		sivfccoataFalse,
		sivfccoataFalseAndUserWantToEditQuery,
	}
}

namespace TestUnit
{
	/// <summary>
	/// The values are rpBefore 0, rpInside 1, rpAfter 2 and rpInBetweenTwoPeriods 3, followed by
	/// rpError at 4.
	/// </summary>
	[Borland.Delphi.TUnitName("TestUnit")]
	public enum TRelativePeriod : byte
	{
		rpBefore,
		rpInside,
		rpAfter,
		rpInBetweenTwoPeriods,
		rpError,
	}
}

namespace TransactionAnalysisTypes
{
	[Borland.Delphi.TUnitName("TransactionAnalysisTypes")]
	public enum TJournalEntryQuerySortOrder : byte
	{
		jeqsoJournalEntryId,
		jeqsoJournalEntryDate,
		jeqsoAmount,
	}

	[Borland.Delphi.TUnitName("TransactionAnalysisTypes")]
	public enum TMarkedRowType : byte
	{
		mrAnnualResult,
		mrOwnFunds,
		mrOwnShares,
		mrLegalReserv,
		mrTangibleFixedAssets,
		mrBuildingsAndGround,
		mrMachinesAndTechnical,
		mrInventoryAndTools,
		mrAmortizationAndDepreciation,
		mrCash,
		mrGiroCheck,
		mrBankOverdraft,
		mrNetTurnOver,
		mrOpeningVAT,
		mrClosingVAT,
		mrTaxAccountAsset,
		mrTaxAccountDebt,
		mrSocialSecurityExpenses,
		mrSalary,
		mrBenefit,
		mrTaxAtSource,
		mrVATClaims,
		mrVATDebts,
		mrTaxClaim,
		mrTaxDebt,
		mrDepreciationBuildingsAndGround,
		mrDepreciationMachinesAndTechnical,
		mrDepreciationInventoryAndTools,
	}

	/// <summary>
	/// There are three distinct levels, numbered 0, 1 and 2.
	/// </summary>
	[Borland.Delphi.TUnitName("TransactionAnalysisTypes")]
	public enum TQueryAccessLevel : byte
	{
		qalStandard,
		qalOffice,
		qalLocal,
		/// <summary>
		/// qalSystem is an alias for 0, the same as qalStandard, and qalCompany is an alias for 2,
		/// the same as qalLocal. qalOffice, at 1, has no alias.
		/// </summary>
		qalSystem = qalStandard, qalCompany = qalLocal, // the names 017 and 027 use
	}

	[Borland.Delphi.TUnitName("TransactionAnalysisTypes")]
	public enum TQueryRunType : byte
	{
		qrtManual,
		qrtAuto,
	}

	[Borland.Delphi.TUnitName("TransactionAnalysisTypes")]
	public enum TQueryType : byte
	{
		qtAccount,
		qtJournalEntry,
		qtAutomaticBasicStatement,
		qtAutomaticVATStatement,
		qtAutomaticSalaryStatement,
	}

	[Borland.Delphi.TUnitName("TransactionAnalysisTypes")]
	public enum TReportContentsType : byte
	{
		jesrctWholeJournalEntries,
		jesrctOnlySearchedLedgerEntries,
	}

	[Borland.Delphi.TUnitName("TransactionAnalysisTypes")]
	public enum TReportLayoutType : byte
	{
		jesrltGrouped,
		jesrltNotGrouped,
	}

	[Borland.Delphi.TUnitName("TransactionAnalysisTypes")]
	public enum TSpecialCreateAndEditQuery : byte
	{
		scaeqNone,
		scaeqMUSAuditSamplingExpressionQuery,
		scaeqJEPUSAuditSamplingExpressionQuery,
		scaeqLedgerEntryAccountIdExpressionQuery,
		scaeqAccountIdExpressionQuery,
	}
}

namespace XmlUnit
{
	/// <summary>
	/// Flags marks this enum as a set of bits. Each member is a separate bit, so combinations such
	/// as clCr | clLf give 3.
	/// </summary>
	[Serializable]
	[Flags]
	internal enum TLineBreakKind : byte
	{
		clCr = 0x1,
		clLf = 0x2,
		/// <summary>
		/// clCrLf is its own bit, 4. It is not equal to clCr | clLf, which is 3, so both forms have
		/// to be checked separately.
		/// </summary>
		clCrLf = 0x4,
	}

	[Borland.Delphi.TUnitName("XmlUnit")]
	public partial class TXml
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class k : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// This helper follows the same pattern for TXml, with its static instance kept in fy
			/// and a parameterless factory method.
			/// </summary>
			public k() : 
				base()
			{
				FInstanceTypeHandle = typeof(TXml).TypeHandle;
			}

			static k()
			{
				fy = new TXml.k();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXml).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TXml();
			}
		}
	}
}

namespace RanmarUnit
{
	[Borland.Delphi.TUnitName("RanmarUnit")]
	public partial class TRanmar
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class l : __na21253d601aa31a4612b438b
		{
			public l() : 
				base()
			{
				FInstanceTypeHandle = typeof(TRanmar).TypeHandle;
			}

			static l()
			{
				fz = new TRanmar.l();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRanmar).TypeHandle);
			}

			/// <summary>
			/// Unlike the other helpers' methods, this one is internal, so it can only be called
			/// from inside the same assembly.
			/// </summary>
			internal virtual object __n44d8890f883820620ec58307()
			{
				return new TRanmar();
			}
		}
	}
}

namespace JournalIdExpressionUnit
{
	[Borland.Delphi.TUnitName("JournalIdExpressionUnit")]
	public partial class TJournalIdExpression : TTaExpression
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class x : TTaExpression.j
		{
			public x() : 
				base()
			{
				FInstanceTypeHandle = typeof(TJournalIdExpression).TypeHandle;
				// This links the helper to the TTaExpression helper stored in fx. It relies on
				// TTaExpression.j's static constructor having already run, which happens when the
				// base constructor runs.
				FClassParent = TTaExpression.j.fx;
			}

			static x()
			{
				gk = new TJournalIdExpression.x();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJournalIdExpression).TypeHandle);
			}

			/// <summary>
			/// This method takes no arguments, unlike the one-argument method in TTaExpression.j,
			/// so it is a separate overload and not an override.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				return new TJournalIdExpression();
			}
		}
	}
}

namespace JournalEntryIdExpressionUnit
{
	[Borland.Delphi.TUnitName("JournalEntryIdExpressionUnit")]
	public partial class TJournalEntryIdExpression : TTaExpression
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class y : TTaExpression.j
		{
			public y() : 
				base()
			{
				FInstanceTypeHandle = typeof(TJournalEntryIdExpression).TypeHandle;
				// This does the same as the TJournalIdExpression helper, but the static instance
				// is kept in gl.
				FClassParent = TTaExpression.j.fx;
			}

			static y()
			{
				gl = new TJournalEntryIdExpression.y();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJournalEntryIdExpression).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TJournalEntryIdExpression();
			}
		}
	}
}

namespace JournalEntryTestUnit
{
	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaAccount
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class m : __na21253d601aa31a4612b438b
		{
			public m() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaAccount).TypeHandle;
			}

			static m()
			{
				ga = new TTaAccount.m();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaAccount).TypeHandle);
			}

			/// <summary>
			/// The account's unique id, id string and name are passed straight to the TTaAccount
			/// constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(int UniqueId, [In] string AccountId, [In] string AccountName)
			{
				return new TTaAccount(UniqueId, AccountId, AccountName);
			}
		}
	}

	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaAccountList : System.IDisposable
	{
		/// <summary>
		/// TTaAccountList implements IDisposable, but this helper only creates instances. Whoever
		/// receives the returned object is responsible for disposing it.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class n : __na21253d601aa31a4612b438b
		{
			public n() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaAccountList).TypeHandle;
			}

			static n()
			{
				gb = new TTaAccountList.n();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaAccountList).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TTaAccountList();
			}
		}
	}

	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaJournal : System.IDisposable
	{
		/// <summary>
		/// This helper's factory method creates a TTaJournal from a unique id and a journal id.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class q : __na21253d601aa31a4612b438b
		{
			public q() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaJournal).TypeHandle;
			}

			static q()
			{
				ge = new TTaJournal.q();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaJournal).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(int UniqueId, string JournalId)
			{
				return new TTaJournal(UniqueId, JournalId);
			}
		}
	}

	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaJournalEntry : System.IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class s : __na21253d601aa31a4612b438b
		{
			public s() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaJournalEntry).TypeHandle;
			}

			static s()
			{
				gg = new TTaJournalEntry.s();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaJournalEntry).TypeHandle);
			}

			/// <summary>
			/// All seven arguments, including the parent journal and both dates, are forwarded
			/// unchanged to the TTaJournalEntry constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TTaJournal ParentJournal, int UniqueId, string JournalEntryId, string JournalEntryOriginalId, string JournalEntryText, TDateTime JournalEntryDate, TDateTime JournalEntryRegisteredDate)
			{
				return new TTaJournalEntry(ParentJournal, UniqueId, JournalEntryId, JournalEntryOriginalId, JournalEntryText, JournalEntryDate, JournalEntryRegisteredDate);
			}
		}
	}

	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaJournalEntryList : System.IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class r : __na21253d601aa31a4612b438b
		{
			public r() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaJournalEntryList).TypeHandle;
			}

			static r()
			{
				gf = new TTaJournalEntryList.r();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaJournalEntryList).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TTaJournalEntryList();
			}
		}
	}

	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaJournalList : System.IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class w : __na21253d601aa31a4612b438b
		{
			public w() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaJournalList).TypeHandle;
			}

			static w()
			{
				gj = new TTaJournalList.w();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaJournalList).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TTaJournalList();
			}
		}
	}

	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaLedgerEntry
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class v : __na21253d601aa31a4612b438b
		{
			public v() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaLedgerEntry).TypeHandle;
			}

			static v()
			{
				gi = new TTaLedgerEntry.v();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaLedgerEntry).TypeHandle);
			}

			/// <summary>
			/// The new ledger entry is built from its parent journal entry, its unique id, its
			/// order number within the journal entry, its account, text, date and Currency amount.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TTaJournalEntry ParentJournalEntry, int UniqueId, int OrderNumberWithinJournalEntry, TTaAccount Account, string LedgerEntryText, TDateTime LedgerEntryDate, Currency Amount)
			{
				return new TTaLedgerEntry(ParentJournalEntry, UniqueId, OrderNumberWithinJournalEntry, Account, LedgerEntryText, LedgerEntryDate, Amount);
			}
		}
	}

	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaLedgerEntryList : System.IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class t : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// This helper's factory method creates an empty TTaLedgerEntryList.
			/// </summary>
			public t() : 
				base()
			{
				FInstanceTypeHandle = typeof(TTaLedgerEntryList).TypeHandle;
			}

			static t()
			{
				gh = new TTaLedgerEntryList.t();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaLedgerEntryList).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TTaLedgerEntryList();
			}
		}
	}
}

namespace TestUnit
{
	[Borland.Delphi.TUnitName("TestUnit")]
	public partial class TAccountDateAndAmount
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class z : __na21253d601aa31a4612b438b
		{
			public z() : 
				base()
			{
				FInstanceTypeHandle = typeof(TAccountDateAndAmount).TypeHandle;
			}

			static z()
			{
				gm = new TAccountDateAndAmount.z();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountDateAndAmount).TypeHandle);
			}

			/// <summary>
			/// This method forwards the date, the journal and journal-entry ids, the order number
			/// and the Currency amount to the TAccountDateAndAmount constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TDateTime JournalEntryDate, string JournalId, string JournalEntryId, string JournalEntryOriginalId, int OrderNumberWithinJournalEntry, Currency Amount)
			{
				return new TAccountDateAndAmount(JournalEntryDate, JournalId, JournalEntryId, JournalEntryOriginalId, OrderNumberWithinJournalEntry, Amount);
			}
		}
	}
}
