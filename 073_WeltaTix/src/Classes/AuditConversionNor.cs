/*
 * Removes bookmarks the same way as the other conversions: each word processor model in the audit
 * storage unit has its RTF file passed to the report compiler's bookmark parser.
 */
using AuditConversionNorUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Cyvevia.Engines.ReportCompiler;
using TorvaVio;
using WordProcessorModelUnit;

namespace WeltaTix.Classes
{
	class AuditConversionNor : TAuditConversionNor
	{
		public override void RemoveBookmarks(TBaseAppStorageUnit appStorageUnit)
		{
			TAuditStorageUnit auditStorageUnit = (TAuditStorageUnit)appStorageUnit;
			for (int i = 0; i < auditStorageUnit.WpModelManager.ModelsCount; i++)
			{
				TWordProcessorModel wordProcessorModel = auditStorageUnit.WpModelManager[i];
				// Models with an empty RTF file name have no file to clean and are skipped.
				if (wordProcessorModel.RTFFileName != "")
				{
					ReportCompilerManager.RemoveBookmarksParser(wordProcessorModel.RTFFileName);
				}
			}
		}
	}
}
