/*
 * Export filter bound to an output file given at construction; its export entry point receives the
 * compiled documents.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Cyvevia.Engines.ReportCompiler 
{
	internal class StringCompilerExportFilter : CompilerExportFilterInterface
	{
		/// <summary>
		/// Internal, so code in the same assembly can read the target file.
		/// </summary>
		internal FileInfo outFile;

		public StringCompilerExportFilter(FileInfo f)
		{
			outFile = f;
		}

		public virtual void export(OpenOfficeCompiledDocuments compiledDocs)
		{
			try
			{
				throw new System.Exception("StringCompilerExportFilter.export: Metod not implemented.");
			}
			catch(System.Exception)
			{
			}
		}
	}

}
