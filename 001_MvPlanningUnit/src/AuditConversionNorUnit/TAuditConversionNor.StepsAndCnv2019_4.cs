/*
 * Applies a series of in-place conversion steps to the audit held in AppStorageUnit, with each
 * method casting it to TAuditStorageUnit and editing its model tree directly. The steps fill in
 * empty documentation-level flags, rebuild key ratios from definition files inside a zip archive,
 * rename child model ids and a staff role value, relocate navigation items, and add
 * multi-checklist data. ConvertKeyRatio threads one KeyRatioConversionContext through its helper
 * calls by ref. CreateNewAnalysisMd and MoveAndRenameTaTestPage both move the same test-analysis
 * item, so whichever runs last decides where it ends up.
 */
using System;
using Borland.Delphi;

namespace AuditConversionNorUnit
{
	public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion
	{
		/// <summary>
		/// Gives every child of two fixed work-page subfolders under the examining stage the broad
		/// documentation-level flag set, but only when the child has none yet, then unconditionally
		/// sets the same set on the account balance command item.
		/// </summary>
		internal void SetAmountOfDocOnWorkPagesIfEmpty()
		{
			MvNavigationTreeUnit.TItemMd Md;
			int i;
			MvNavigationTreeUnit.TItemMd VFolderMd;
			var appStorage = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
			// Locates the examining stage item in the tree model by its stage text, and the two
			// folder lookups below search beneath it.
			var ExaminePrograms = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(appStorage.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asExamening));
			// Each block resolves a folder GUID and then a subfolder GUID inside that folder; the
			// subfolder's direct children are what get updated.
			var FolderMd = (MvNavigationTreeUnit.TItemMd)ExaminePrograms.FindModel("{5163AF39-4E2B-4AF2-B5FB-C39530B9BEE1}", false);
			VFolderMd = (MvNavigationTreeUnit.TItemMd)FolderMd.FindModel("{C83351E8-03D9-4809-BB60-B80803644A98}", false);
			{
				// The guarded do-while visits indexes 0 through ModelCount-1; with no children
				// stop__ is -1 and the body never runs, while 4 children gives i = 0..3.
				var stop__ = VFolderMd.ModelCount() - 1;
				i = 0;
				if (i <= stop__) do
				{
					Md = (MvNavigationTreeUnit.TItemMd)VFolderMd.GetModel(i);
					// Only a zero value counts as empty, so a child whose flags were already
					// chosen keeps them.
					if (Md.AmountOfDocumentation == 0)
					{
						// Seven flags are combined here; amFull_Add is not among them.
						Md.AmountOfDocumentation = MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc;
					}
				} while (++i <= stop__);
			}
			// Second folder and subfolder pair, handled exactly like the first.
			FolderMd = (MvNavigationTreeUnit.TItemMd)ExaminePrograms.FindModel("{1D5A7612-612A-4FFF-BAD7-EDF456CDB240}", false);
			VFolderMd = (MvNavigationTreeUnit.TItemMd)FolderMd.FindModel("{98CEEAE5-BA02-475E-A448-11B20D772FB2}", false);
			{
				var stop__ = VFolderMd.ModelCount() - 1;
				i = 0;
				if (i <= stop__) do
				{
					Md = (MvNavigationTreeUnit.TItemMd)VFolderMd.GetModel(i);
					if (Md.AmountOfDocumentation == 0)
					{
						Md.AmountOfDocumentation = MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc;
					}
				} while (++i <= stop__);
			}
			// The command item is looked up by command name and may be absent, hence the null
			// check; unlike the folder children, its flags are overwritten even if already set.
			VFolderMd = MvNavigationTreeUnit.TCommandItemMd.FindItemMdFromCommandName("ShowAccountBalanceView", appStorage);
			if (VFolderMd != null)
			{
				VFolderMd.AmountOfDocumentation = MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc;
			}
		}

		/// <summary>
		/// Rebuilds the balance-sheet and income-statement key ratios from definition files packed
		/// in ConvertAI.ztx, then reloads the default ratios and registers up to six financial
		/// years; with fromNew set, the removal of existing ratios is skipped.
		/// </summary>
		internal void ConvertKeyRatio(bool fromNew = false)
		{
			var frame = new KeyRatioConversionContext();
			frame.AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
			if (!fromNew)
			{
				// These balance-sheet terms, and the income-statement terms below, are removed
				// from the row attribute metadata before the zip definitions are applied.
				var balanceSheetTerms = new string[] { "B1", "B1.1", "B2.1", "B2.2", "B2.3", "B2.4", "B2.5", "B2.6", "B4", "B4.1", "B4.2", "B5", "B6", "B6.1" };
				DeleteKeyRatios(balanceSheetTerms, frame.AuditStorageUnit.BalanceSheetDataRowManager);
				var incomeStatementTerms = new string[] { "R1.1", "R1.2", "R2.1", "R2.2", "R2.3", "R3.1", "R4.1", "R4.2", "R5.1", "R6", "R7" };
				DeleteKeyRatios(incomeStatementTerms, frame.AuditStorageUnit.IncomeStatementDataRowManager);
				// The context is passed by ref, so whatever ClearOldKeyRatios changes in it is
				// seen by the later steps.
				ClearOldKeyRatios(ref frame);
			}
			// Both lists are created after the deletion step and are freed in the finally block
			// together with the stream.
			frame.FileInfoList = new Borland.Vcl.TStringList();
			frame.RowAndKR_List = new Borland.Vcl.TStringList();
			var stream = new Borland.Vcl.TMemoryStream();
			try
			{
				// The archive path is the program directory joined directly to the file name, so
				// ProgramPath has to carry its own trailing separator.
				var zipFile = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "ConvertAI.ztx");
				// The row returned for a null argument serves as the starting row for conversion;
				// when it is null the balance-sheet file is not read at all.
				var row = (AccountVisualRows.TVisualRow)frame.AuditStorageUnit.BalanceSheetVisualRowManager.GetNextRow(null);
				if (row != null)
				{
					zipFile.UnZip(stream, "KRBalanceSheet.txt");
					// Rewinding lets LoadFromStream read the unzipped text from its beginning.
					stream.Position = 0L;
					frame.FileInfoList.LoadFromStream(stream);
					// The stream is emptied so that the second UnZip starts from a blank stream
					// instead of appending to the balance-sheet text.
					stream.Clear();
					// Parsing must come before ConvertRowKeyRatios, which works from what the
					// parse put into the context.
					ParseKeyRatioFileInfo(ref frame);
					ConvertRowKeyRatios(ref frame, row);
				}
				// Clearing the lines keeps balance-sheet definitions out of the income-statement
				// pass, even if the first block was skipped.
				frame.FileInfoList.Clear();
				row = (AccountVisualRows.TVisualRow)frame.AuditStorageUnit.IncomeStatementVisualRowManager.GetNextRow(null);
				if (row != null)
				{
					zipFile.UnZip(stream, "KRIncomeStatement.txt");
					stream.Position = 0L;
					frame.FileInfoList.LoadFromStream(stream);
					stream.Clear();
					ParseKeyRatioFileInfo(ref frame);
					ConvertRowKeyRatios(ref frame, row);
				}
				// Default key ratios are loaded only after both row conversions are done.
				frame.AuditStorageUnit.KeyRatioManager.LoadDefaultKeyRatio(false, -1);
				var financialYears = frame.AuditStorageUnit.FinancialYears;
				// At most the first six financial years are added: 8 years gives indexes 0..5,
				// while 3 years gives indexes 0..2.
				var yearCount = System.Math.Min(financialYears.Count, 6);
				for (int i = 0; i < yearCount; i++)
				{
					frame.AuditStorageUnit.KeyRatioManager.AddFinancialYear(financialYears[i].GetStartDate(), financialYears[i].GetEndDate());
				}
			}
			finally
			{
				// Runs even when unzipping or conversion throws, so the stream and both lists are
				// always released.
				stream.Free();
				frame.FileInfoList.Free();
				frame.RowAndKR_List.Free();
			}
		}

		/// <summary>
		/// Removes from the key ratio metadata of RowManager every item whose Term matches one of
		/// Terms exactly.
		/// </summary>
		internal void DeleteKeyRatios(string[] Terms, CustomDataRows.TCustomDataRowManager RowManager)
		{
			int i;
			KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData KeyRatioRowAttributeMetaData = KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData.GetInstance(RowManager, true);
			// Walking backwards means a deletion at i shifts only items already visited; for items
			// B1, X, B4, index 2 goes, index 1 stays, and index 0 goes.
			for (i = KeyRatioRowAttributeMetaData.KeyRatioItemsCount - 1; i >= 0; i--)
			{
				var s = KeyRatioRowAttributeMetaData[i].Term;
				// A null Terms array counts as empty, so nothing is deleted.
				var termCount = Terms != null ? Terms.Length : 0;
				for (var j = 0; j < termCount; j++)
				{
					if (s == Terms[j])
					{
						KeyRatioRowAttributeMetaData.DeleteKeyRatioItem(i);
						// Break after the first match, since the item at i is already gone and
						// duplicate terms must not delete it twice.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Renames the child ids of the bookkeeping-principles company description under the first
		/// year, if that model exists.
		/// </summary>
		internal void BookkeepingPrinciplesNorToCommon()
		{
			MvCompanyDescriptionUnit.TMvCompanyDescriptionModel CDesc;
			var audit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
			CDesc = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, audit, "/root/years[1]/", "bookkeeping-principles");
			if (CDesc != null)
			{
				// The renames come in nine groups of three, a text id plus its add-to-pm and
				// add-to-letter ids, where description number n in the old ids belongs to the nth
				// group.
				CDesc.RenameChildModelId("punctualtext-memo", "accounting-and-valuation-principles");
				CDesc.RenameChildModelId("add-to-pm-description1", "add-to-pm-accounting-and-valuation-principles");
				CDesc.RenameChildModelId("add-to-letter-description1", "add-to-letter-accounting-and-valuation-principles");
				CDesc.RenameChildModelId("problems-memo", "accounting-issues");
				CDesc.RenameChildModelId("add-to-pm-description2", "add-to-pm-accounting-issues");
				CDesc.RenameChildModelId("add-to-letter-description2", "add-to-letter-accounting-issues");
				CDesc.RenameChildModelId("consolidation-principlestext-memo", "related-parties");
				CDesc.RenameChildModelId("add-to-pm-description3", "add-to-pm-related-parties");
				CDesc.RenameChildModelId("add-to-letter-description3", "add-to-letter-related-parties");
				CDesc.RenameChildModelId("other-principlestext-memo", "accounting-estimates");
				CDesc.RenameChildModelId("add-to-pm-description4", "add-to-pm-accounting-estimates");
				CDesc.RenameChildModelId("add-to-letter-description4", "add-to-letter-accounting-estimates");
				CDesc.RenameChildModelId("unusual-text", "unusual-transactions");
				CDesc.RenameChildModelId("add-to-pm-description5", "add-to-pm-unusual-transactions");
				CDesc.RenameChildModelId("add-to-letter-description5", "add-to-letter-unusual-transactions");
				CDesc.RenameChildModelId("fiscaltext-memo", "tax-issues");
				CDesc.RenameChildModelId("add-to-pm-description6", "add-to-pm-tax-issues");
				CDesc.RenameChildModelId("add-to-letter-description6", "add-to-letter-tax-issues");
				CDesc.RenameChildModelId("chargetext-memo", "charge-issues");
				CDesc.RenameChildModelId("add-to-pm-description7", "add-to-pm-charge-issues");
				CDesc.RenameChildModelId("add-to-letter-description7", "add-to-letter-charge-issues");
				CDesc.RenameChildModelId("audittext-memo", "audit-related-challenges");
				CDesc.RenameChildModelId("add-to-pm-description8", "add-to-pm-audit-related-challenges");
				CDesc.RenameChildModelId("add-to-letter-description8", "add-to-letter-audit-related-challenges");
				CDesc.RenameChildModelId("conclusiontext-memo", "conclusion");
				CDesc.RenameChildModelId("add-to-pm-description9", "add-to-pm-conclusion");
				CDesc.RenameChildModelId("add-to-letter-description9", "add-to-letter-conclusion");
			}
		}

		/// <summary>
		/// Replaces one exact role text with another in every entry of the assignment staff
		/// position list of the first year.
		/// </summary>
		internal void RenameClientResponsible()
		{
			MvModelUnit.TStrMd Md;
			int i;
			var audit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
			var aModel = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmentEntryModel(audit, "/root/years[1]/");
			if (aModel != null)
			{
				// Both the assignment model and the list are optional, and without either nothing
				// changes.
				MvModelUnit.TColMd aiAREndless = (MvModelUnit.TColMd)aModel.GetModelWithAddress("assignmentstaff-model-endless/value-position-strcombo");
				if (aiAREndless != null)
				{
					{
						var stop__ = aiAREndless.ModelCount() - 1;
						i = 0;
						if (i <= stop__) do
						{
							Md = (MvModelUnit.TStrMd)aiAREndless.GetModel(i);
							// The comparison is exact and case-sensitive; entries holding any
							// other text are left as they are.
							if (Md.Value == "Oppdragsansvarlig revisor (AR)") Md.Value = "Klientansvarig (KA)";
						} while (++i <= stop__);
					}
				}
			}
		}

		/// <summary>
		/// Adds a new analysis item under the analysis head item, attaches import control to it,
		/// and moves the test-analysis item beneath it.
		/// </summary>
		internal void CreateNewAnalysisMd()
		{
			MvNavigationTreeUnit.TItemMd AnalysisHeadMd;
			var audit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
			AnalysisHeadMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", audit);
			if (AnalysisHeadMd != null)
			{
				// Both the creation and the import-control step are delegated to the Norwegian
				// country-specific helpers.
				var analysisMd = CountrySpecificNorUnit.TNorCountrySpecific.AddAnalysisHeadItemMd(AnalysisHeadMd, true);
				// Legg til importregler på ny analysemd
				// Add import rules on the new analysis md
				CountrySpecificNorUnit.TNorCountrySpecific.AddImportControlToItemMd(analysisMd);
				// This lookup searches the tree model returned by GetTreeModel(true), while the
				// head item above is looked up through the audit itself.
				var TestAnalysisMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4EBE44A8-E938-433C-9069-1461104F8648}", audit.GetTreeModel(true));
				if (TestAnalysisMd != null)
				{
					// The item is extracted from its current owner before it is added, so it never
					// sits under two parents at once.
					TestAnalysisMd.Owner.ExtractModel(TestAnalysisMd);
					analysisMd.AddModel(TestAnalysisMd, true);
				}
			}
		}

		/// <summary>
		/// Renames the test-analysis item and moves it to the first position under the analysis
		/// head item.
		/// </summary>
		internal void MoveAndRenameTaTestPage()
		{
			MvNavigationTreeUnit.TItemMd analysisTestMd;
			var audit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
			analysisTestMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4EBE44A8-E938-433C-9069-1461104F8648}", audit);
			if (analysisTestMd != null)
			{
				// The caption changes even when the head item is missing and no move happens.
				analysisTestMd.Caption = "Transaksjonsanalyse - Test av konteringsmønster";
				var AnalysisHeadMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", audit);
				if (AnalysisHeadMd != null)
				{
					analysisTestMd.Owner.ExtractModel(analysisTestMd);
					// Index 0 puts the moved item ahead of all existing children.
					AnalysisHeadMd.InsertModel(0, analysisTestMd, true);
				}
			}
		}

		/// <summary>
		/// Builds a new top item under the work pages, copies five existing forms into it, adds six
		/// checklist items, removes the originals, and then sets up multi-checklist lists for two
		/// first-year models.
		/// </summary>
		internal void Cnv2019_3_TO_2019_4()
		{
			MvModelUnit.TMd M;
			MvModelUnit.TMd R;
			var audit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
			var WorkPages = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9C791C62-77C3-458D-B0D4-23097D70C8AC}", audit);
			// The new form item gets eight flags, amFull_Add included, and is inserted at index 6
			// of the work pages.
			var topTopMd = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TMvFormItemMd(typeof(MvOtherInformationTopUnit.TMvOtherInformationTopModel).Name, "top", "Andre revisjonsoppgaver og attestasjoner", 1503, "{C98AC448-5B6B-4EB2-9E6B-EE80B175DB99}", true, false, MvNavigationTreeUnit.TItemType.itShowForm, true, MvNavigationTreeUnit.TVisible.visVisible), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
			WorkPages.InsertModel(6, topTopMd, true);
			var otherTopTop = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}", audit);
			{
				var stop__ = otherTopTop.ModelCount() - 1;
				int i = 0;
				if (i <= stop__) do
				{
					var md = (MvNavigationTreeUnit.TItemMd)otherTopTop.GetModel(i);
					// Only the five children with these ids are copied; the same ids are passed to
					// RemoveForm further down.
					if (md.Id == "{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}" || md.Id == "{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}" || md.Id == "{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}" || md.Id == "{81A8E968-957D-4368-B346-D4514FCE79E7}" || md.Id == "{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}")
					{
						// Copies are made by streaming, and the originals stay in place until the
						// RemoveForm calls.
						M = audit.ModelManager.DuplicateByStreaming(md, "");
						topTopMd.AddModel(M, true);
					}
				} while (++i <= stop__);
			}
			// Each of these six checklist items gets only amFull and is appended after the copied
			// forms.
			var md2 = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TMvFormItemMd(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel).Name, "budget", "Budsjett", 0, "{D56D1090-F162-465F-B98A-3A142AB6BCFA}", false, false, MvNavigationTreeUnit.TItemType.itRunCommand, true, MvNavigationTreeUnit.TVisible.visVisible), MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			topTopMd.AddModel(md2, true);
			md2 = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TMvFormItemMd(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel).Name, "lawyer", "Advokater", 0, "{30E38920-2071-4BF3-A740-676E26506379}", false, false, MvNavigationTreeUnit.TItemType.itRunCommand, true, MvNavigationTreeUnit.TVisible.visVisible), MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			topTopMd.AddModel(md2, true);
			md2 = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TMvFormItemMd(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel).Name, "real-estate-agents", "Eiendomsmeglere", 0, "{F62D5322-6623-448C-9641-3EFBE1D07394}", false, false, MvNavigationTreeUnit.TItemType.itRunCommand, true, MvNavigationTreeUnit.TVisible.visVisible), MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			topTopMd.AddModel(md2, true);
			md2 = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TMvFormItemMd(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel).Name, "accountants", "Regnskapsførere", 0, "{51BE8918-E554-4CFC-B528-BACEAF9DFFBB}", false, false, MvNavigationTreeUnit.TItemType.itRunCommand, true, MvNavigationTreeUnit.TVisible.visVisible), MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			topTopMd.AddModel(md2, true);
			md2 = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TMvFormItemMd(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel).Name, "tax-funds", "Skattefunn", 0, "{68F75104-A0C4-41FB-833D-8CA9B7E17D0E}", false, false, MvNavigationTreeUnit.TItemType.itRunCommand, true, MvNavigationTreeUnit.TVisible.visVisible), MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			topTopMd.AddModel(md2, true);
			md2 = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new MvNavigationTreeUnit.TMvFormItemMd(typeof(GenericCheckListDocumentUnit.TGenericCheckListModel).Name, "foundations", "Stiftelser", 0, "{5F6AB4A6-761F-4B6B-8558-D99077EBB70E}", false, false, MvNavigationTreeUnit.TItemType.itRunCommand, true, MvNavigationTreeUnit.TVisible.visVisible), MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			topTopMd.AddModel(md2, true);
			// Removal comes after copying, so the copies were taken while the originals still
			// existed.
			RemoveForm("{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
			RemoveForm("{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
			RemoveForm("{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
			RemoveForm("{81A8E968-957D-4368-B346-D4514FCE79E7}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
			RemoveForm("{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
			{
				// The extra block only groups the checklist setup for founding-of-corporation and
				// changes-capital; either model may be absent and is then skipped.
				M = audit.ModelManager.GetModelWithAddress("/root/years[1]/founding-of-corporation");
				if (M != null)
				{
					// The two settings are added only if missing, so any existing values are kept.
					if (M.FindModel("use-multiple-checklist", false) == null) M.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", true, true), true);
					if (M.FindModel("multiplechecklistfilename", false) == null) M.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
					// An empty file name gets the model's own id, which matches the xcl-name given
					// to the first checklist item below.
					if (string.IsNullOrEmpty(((MvModelUnit.TStrMd)M.FindModel("multiplechecklistfilename", false)).Value))
						((MvModelUnit.TStrMd)M.FindModel("multiplechecklistfilename", false)).Value = "founding-of-corporation";
					M.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
					// The list just added is fetched again by its full address to get the instance
					// now held in the tree.
					R = audit.ModelManager.GetModelWithAddress("/root/years[1]/founding-of-corporation/multichecklist-list");
					R.AddModel(new MvModelUnit.TMd("checklist-item"), true);
					R.AddModel(new MvModelUnit.TMd("checklist-item"), true);
					// Items are filled by index in the order they were added; only the first is
					// selected by default.
					M = R.GetModel(0);
					M.AddModel(new MvModelUnit.TStrMd("item-caption", "Kontantinnskudd"), true);
					M.AddModel(new MvModelUnit.TStrMd("xcl-name", "founding-of-corporation"), true);
					M.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
					M = R.GetModel(1);
					M.AddModel(new MvModelUnit.TStrMd("item-caption", "Annet enn penger"), true);
					M.AddModel(new MvModelUnit.TStrMd("xcl-name", "founding-of-corporation-ap"), true);
					M.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
				}
				// Same setup as above, but with six checklist items; only item 0 is selected, and
				// items 1 to 5 use xcl-names with suffixes -2 to -6.
				M = audit.ModelManager.GetModelWithAddress("/root/years[1]/changes-capital");
				if (M != null)
				{
					if (M.FindModel("use-multiple-checklist", false) == null) M.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", true, true), true);
					if (M.FindModel("multiplechecklistfilename", false) == null) M.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
					if (string.IsNullOrEmpty(((MvModelUnit.TStrMd)M.FindModel("multiplechecklistfilename", false)).Value))
						((MvModelUnit.TStrMd)M.FindModel("multiplechecklistfilename", false)).Value = "changes-capital";
					M.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
					R = audit.ModelManager.GetModelWithAddress("/root/years[1]/changes-capital/multichecklist-list");
					R.AddModel(new MvModelUnit.TMd("checklist-item"), true);
					R.AddModel(new MvModelUnit.TMd("checklist-item"), true);
					R.AddModel(new MvModelUnit.TMd("checklist-item"), true);
					R.AddModel(new MvModelUnit.TMd("checklist-item"), true);
					R.AddModel(new MvModelUnit.TMd("checklist-item"), true);
					R.AddModel(new MvModelUnit.TMd("checklist-item"), true);
					M = R.GetModel(0);
					M.AddModel(new MvModelUnit.TStrMd("item-caption", "Kontantinnskudd"), true);
					M.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital"), true);
					M.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
					M = R.GetModel(1);
					M.AddModel(new MvModelUnit.TStrMd("item-caption", "Konvertering av gjeld"), true);
					M.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-2"), true);
					M.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
					M = R.GetModel(2);
					M.AddModel(new MvModelUnit.TStrMd("item-caption", "Fondsemisjon"), true);
					M.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-3"), true);
					M.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
					M = R.GetModel(3);
					M.AddModel(new MvModelUnit.TStrMd("item-caption", "Tingsinnskudd"), true);
					M.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-4"), true);
					M.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
					M = R.GetModel(4);
					M.AddModel(new MvModelUnit.TStrMd("item-caption", "Dekning av tap"), true);
					M.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-5"), true);
					M.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
					M = R.GetModel(5);
					M.AddModel(new MvModelUnit.TStrMd("item-caption", "Nedsettelse andre formål"), true);
					M.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-6"), true);
					M.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
				}
			}
		}
	}
}
