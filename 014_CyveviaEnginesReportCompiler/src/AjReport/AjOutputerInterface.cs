/*
 * Outputer contract: a split query plus output of a book or paged printable.
 */
using System.Drawing.Printing;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	public interface AjOutputerInterface
	{

		bool splitReportBeforeOutput();
		void outputReport(AjBook book);
		void outputReport(AjPrintable printable, PageSettings pageFormat);
	}
}
