using System.Drawing;
using System.Drawing.Printing;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	/// <summary>
	/// This interface is used by IAjOutputer objects to decide what to print.
	/// </summary>
	public interface AjPrintable
	{

		/// <summary>
		/// Prints the page. There are two ways to be in control on what to print
		/// and still give a complete ajusted page. The first way is to use the 
		/// values in the pageFormat which hold page numeration etc. Second way
		/// is to balance different pages agains each other depending on the 
		/// AjPrintableConstants response instead.
		///  
		/// Possible AjPrintableConstants responses,
		/// PAGE_EXISTS: The AjOutputer should increment its pageIndex and 
		/// 	reprint its AjPrintable. 
		/// 
		/// NO_SUCH_PAGE: The AjPrintable deciden that the page is out of its
		/// 	content. This could be usefull if the page is dynamicly generated 
		/// 	inorder to balance pages agains each other.
		/// </summary>
		/// <param name="graphics"> Graphics in where to print the AjPrintable.</param>
		/// <param name="pageFormat"> Non content information of the page.</param>
		/// <param name="pageIndex"> 0 means first page.</param>
		/// <returns></returns>
		AjPrintableConstants print(Graphics graphics, PageSettings pageFormat,
			int pageIndex);
	}

	/// <summary>
	/// PAGE_EXISTS is 0, so a default value means the page was printed.
	/// </summary>
	public enum AjPrintableConstants
	{
		PAGE_EXISTS = 0,
		NO_SUCH_PAGE = 1,
	}
}
