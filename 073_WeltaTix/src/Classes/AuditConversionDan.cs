/*
 * Overrides the inherited conversion's bookmark-removal step so that it strips bookmarks from the
 * RTF file of each word processor model held by the audit storage unit.
 */
using AuditConversionDanUnit;
using AuditStorageUnit;
using TorvaVio;
using Cyvevia.Engines.ReportCompiler;
using BaseAppStorageUnit;
using WordProcessorModelUnit;


namespace WeltaTix.Classes
{
    class AuditConversionDan : TAuditConversionDan
    {
        public override void RemoveBookmarks(TBaseAppStorageUnit appStorageUnit)
        {
            // The cast requires an audit storage unit; any other TBaseAppStorageUnit throws
            // InvalidCastException.
            TAuditStorageUnit auditStorageUnit = (TAuditStorageUnit)appStorageUnit;
            for (int i = 0; i < auditStorageUnit.WpModelManager.ModelsCount; i++)
            {
                TWordProcessorModel wordProcessorModel = auditStorageUnit.WpModelManager[i];
                if (wordProcessorModel.RTFFileName != "")
                {
                    ReportCompilerManager.RemoveBookmarksParser(wordProcessorModel.RTFFileName);
                }
            }
        }
    }
}
