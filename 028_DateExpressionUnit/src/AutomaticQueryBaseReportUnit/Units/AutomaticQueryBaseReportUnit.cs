/*
 * Turns a list of query names into report contents for an automatic query report. Each name is
 * looked up on AppData for its caption and standard-level XML document, and the statement is read
 * using the document's Version attribute. Journal-entry and account statements build a hit list,
 * which is wrapped in a matching page-helper class. Only queries whose hit list has entries are
 * kept. Journal-entry type info is fetched from AppData once and reused, and when that call
 * returns false the loop stops and null is returned.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using JournalEntryStatementUnit.Units;
using AlreVia.Units;
using RendableReportUnit.Units;
using ReportTypesUnit.Units;
using TaBaseReportUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryUnit.Units;
using TaStatementUnit.Units;
using TransactionAnalysisTypes.Units;
using XmlUnit.Units;

namespace AutomaticQueryBaseReportUnit.Units
{
	public sealed class AutomaticQueryBaseReportUnit
	{
		public const String cQueryListItemElement = "QueryListItem";

		public const String cQueryListNumberOfItemsElement = "QueryListNumberOfItems";

		/// <summary>
		/// Result keeps the contents in query order and holds only those whose hit list was
		/// non-empty; null means the journal-entry type lookup returned false.
		/// </summary>
		public static SortedObjectListUnit.TSortedObjectList CreateReportContentsList(TStringList QueryList, TaStatementUnit.ITaNotifyApp AppData, TAutomaticQueryBaseReport Report)
		{
			TaStatementUnit.TTaStatement ta;
			int i;
			SortedObjectListUnit.TSortedObjectList Result;
			TContentsOnReport ContentsOnReport;
			String VersionString;
			int Version;
			SortedObjectListUnit.TSortedObjectList statementHitsList;
			bool IdenticalCOATsInNASqandSIE;
			bool JournalEntryInfoRead;
			String TextOwner;
			TransactionAnalysisTypes.TReportContentsType ReportContentsType;
			TransactionAnalysisTypes.TReportLayoutType ReportLayoutType;
			bool ReportContentsTypeHasTwoColumns;

			JournalEntryInfoRead = false;
			IdenticalCOATsInNASqandSIE = true;
			Result = new SortedObjectListUnit.TSortedObjectList();
			Result.Sorted = false;
			TextOwner = "";
			ReportContentsType = default(TransactionAnalysisTypes.TReportContentsType);
			ReportLayoutType = default(TransactionAnalysisTypes.TReportLayoutType);
			ReportContentsTypeHasTwoColumns = false;
			for (i = 0; i < QueryList.Count; i++)
			{
				statementHitsList = null;
				ContentsOnReport = new TContentsOnReport();
				ContentsOnReport.NameOfQuery = AppData.FindQueryCaption(QueryList[i]);
				
				IXMLDocument Doc = AppData.GetQueryDOMDocument(TransactionAnalysisTypes.TQueryAccessLevel.qalStandard, QueryList[i]);
				VersionString = XmlUnit.TXml.StringAttr(XmlUnit.TXml.k.fy, Doc.GetDocumentElement(), "Version");
				// A non-numeric Version string, for example "abc", gives 0 through StrToIntDef's
				// default.
				Version = Borland.Vcl.Units.SysUtils.StrToIntDef(VersionString, 0);
				ta = TaStatementUnit.TTaStatement.ReadStatement(Doc, Version);
				try
				{
					if (ta is JournalEntryStatementUnit.TJournalEntryStatement)
					{
						// Only the first journal-entry statement fetches the type info; later ones
						// reuse the same three values and the same result flag.
						if (!JournalEntryInfoRead)
						{
							IdenticalCOATsInNASqandSIE = AppData.GetJournalEntryStatementTypeInfo(ref ReportContentsType, ref ReportLayoutType, ref ReportContentsTypeHasTwoColumns);
							JournalEntryInfoRead = true;
						}
						statementHitsList = ((JournalEntryStatementUnit.TJournalEntryStatement)ta).CreateHitsList(AppData, ref TextOwner);
						ContentsOnReport.PrnClass = new JournalEntryStatementUnit.TJournalEntryPrnPageHelpClass(
							Report, statementHitsList,
							((JournalEntryStatementUnit.TJournalEntryStatement)ta).NoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything(), 
							((JournalEntryStatementUnit.TJournalEntryStatement)ta).NoSecondLedgerEntryExpressionsContainAnything(),
							ReportContentsType, ReportLayoutType, ReportContentsTypeHasTwoColumns);
					}
					else if (ta is AccountStatementUnit.TAccountStatement)
					{
						statementHitsList = ((AccountStatementUnit.TAccountStatement)ta).CreateHitsList(AppData, false);
						ContentsOnReport.PrnClass = new AccountStatementUnit.TAccountPrnPageHelpClass(
							Report, statementHitsList,
							((AccountStatementUnit.TAccountStatement)ta).DateExpressionContainsSomething(),
							((AccountStatementUnit.TAccountStatement)ta).DateExpressionAllowsOpeningPeriodAndClosingBalanceExpressions());
					}

					// Statements of any other type leave statementHitsList null. Those contents
					// objects, and ones with an empty hit list, are freed here instead of being
					// added.
					if (statementHitsList != null)
					{
						if (statementHitsList.Count > 0)
							Result.Add(ContentsOnReport);
						else
							ContentsOnReport.Free();
					}
					else
						ContentsOnReport.Free();
				}
				finally
				{
					// Runs even if building the hit list throws, so each statement that was read
					// is freed once.
					ta.Free();
				}

				// Setting i to Count makes the i < Count test fail after i++, so no further query
				// is read.
				if (!IdenticalCOATsInNASqandSIE)
					// User Cancelled
					i = QueryList.Count;
			}

			if (!IdenticalCOATsInNASqandSIE)
				// User Cancelled
				Result = null;

			return Result;
		}
	}
}
