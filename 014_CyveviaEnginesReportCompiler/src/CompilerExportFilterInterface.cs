/*
 * Internal contract for export filters that take the compiled documents as input.
 */
namespace Cyvevia.Engines.ReportCompiler
{
	internal interface CompilerExportFilterInterface
	{
		void export(OpenOfficeCompiledDocuments compiledDocs) ;
		
	}
}
