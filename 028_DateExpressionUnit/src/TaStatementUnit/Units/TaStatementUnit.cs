/*
 * Holds the string constants for a Statement element and its StatementType attribute, with the
 * five type values Account, JournalEntry, AutoBasic, AutoVAT and AutoSalary. Because they are
 * const, their values are compiled into each caller, so other assemblies must be rebuilt to see a
 * change.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AutomaticQueryBasicStatementUnit.Units;
using AutomaticQuerySalaryStatementUnit.Units;
using AccountStatementUnit.Units;
using JournalEntryStatementUnit.Units;
using ReportTypesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryDataUnit.Units;
using TransactionAnalysisTypes.Units;
using DataProviderInterfaceUnit.Units;

namespace TaStatementUnit.Units
{
	public sealed class TaStatementUnit
	{
		public const String STATEMENT_ELEMENT = "Statement";
		public const String STATEMENT_TYPE_ATTRIBUTE = "StatementType";
		public const String STATEMENT_TYPE_ACCOUNT = "Account";
		public const String STATEMENT_TYPE_JOURNAL_ENTRY = "JournalEntry";
		public const String STATEMENT_TYPE_AUTOBASIC = "AutoBasic";
		public const String STATEMENT_TYPE_AUTOVAT = "AutoVAT";
		public const String STATEMENT_TYPE_AUTOSALARY = "AutoSalary";
	}
}
