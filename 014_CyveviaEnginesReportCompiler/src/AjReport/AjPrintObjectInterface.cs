using System.Drawing;
using System.Drawing.Printing;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	/// <summary>
	/// This is an interface that all printable objects should conform to.
	/// It deals withe the problem to print objects that spans over page
	/// boundaries. This problem is solved by making it posible to split an
	/// object in two. 
	/// 
	/// I also has som information about keepTogether and keepWithNExt
	/// </summary>
	public interface AjPrintObjectInterface
	{
		/// <summary>
		/// An object should only need one Graphics to find out the height when its beeing printed.
		/// PageSettings makes it possible to find out some page specific information.
		/// </summary>
        /// <param name="g"> Graphics where the object will be printed on. </param>
		///<param name="LeftCm"> Left position of the object. </param>
		///<param name="widthCm"> Width of the object. </param>
		///<param name="page"> One paging area.</param>
		///<param name="page"> Number of pagings.</param>
		/// <returns>Height in dpi of the object if printed in graphics, if it is printed in one piece.
		/// Not just the part that will be printed on the page but the total height.</returns>
		double getHeightDpi(Graphics g, double LeftCm, double widthCm, int page, int noOfPages);


		/// <summary>
		/// Depending on the argument in the method and on the internal state of the object: check 
		/// if the object can be splitted.
		/// </summary>
		/// Note that the height should be communicated as dpi. That will be because these objects
		/// are printed in the Graphics object that will be dpi and also that the class printobject
		/// makes the object scale the heights to the Graphics object that will print the object.
		/// <param name="heightPix"> The total height of the object if printed in Graphics.</param>
		/// <returns>True if the object decides that this is a good way to split the object.</returns>
		bool canSplitVert(double heightDpi);

		// Cant find the documentation for this memthod.
		// But it seems to split an object in two.
		// and if the method cant be performed it returns null.
		AjPrintObjectInterface splitVert(int heightDpi);

		/// <summary>
		/// Communicate if this object should be printed togheter with objects following it.
		/// The class PcPrintObject calls this method when calling getKeepWithNext in turn. 
		/// </summary>
		/// <returns>True if the object follow this object should be printed on the same page.</returns>
		bool getKeepWithNext();

		
		/// <summary>
		/// Tell this object to print itself.
		/// </summary>
		/// <param name="g">Graphics to be printed on.</param>
		/// <param name="topPix">Top position of the printing. If the page has been splitted this
		/// will be negative to produce the part of the object to be printed on this page.</param>
		///<param name="LeftCm"> Left position of the object. </param>
		///<param name="widthCm"> Width of the object. </param>
		///<param name="page"> One paging area.</param>
		///<param name="page"> Number of pagings.</param>
		double printToReport(Graphics g, double LeftCm, double topDpi, double widthCm, int page, int noOfPages);

	}
}
