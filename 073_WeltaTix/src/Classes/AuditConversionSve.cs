/*
 * Removes bookmarks for this conversion by walking all word processor models of the storage unit,
 * which must be a TAuditStorageUnit or the cast throws.
 */
using AuditConversionSveUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Cyvevia.Engines.ReportCompiler;
using TorvaVio;
using WordProcessorModelUnit;

namespace WeltaTix.Classes
{
	class AuditConversionSve : TAuditConversionSve
	{
		public override void RemoveBookmarks(TBaseAppStorageUnit appStorageUnit)
		{
			TAuditStorageUnit auditStorageUnit = (TAuditStorageUnit)appStorageUnit;
			for (int i = 0; i < auditStorageUnit.WpModelManager.ModelsCount; i++)
			{
				TWordProcessorModel wordProcessorModel = auditStorageUnit.WpModelManager[i];
				// Only the empty string is skipped; a null name still reaches the parser.
				if(wordProcessorModel.RTFFileName != "")
				{
					ReportCompilerManager.RemoveBookmarksParser(wordProcessorModel.RTFFileName);
				}
			}
		}
	}
}
