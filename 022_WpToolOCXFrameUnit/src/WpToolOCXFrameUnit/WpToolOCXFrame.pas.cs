/*
 * Declares the byte-backed TWPLayoutMode enum.
 */
#pragma warning disable 1591

namespace WpToolOCXFrameUnit
{
	using Borland.Delphi;
	
	
	#region TWPLayoutMode
	/// <summary>
	/// Ten members with implicit values 0 (wplayNormal) through 9 (wpThumbNailView), in declaration
	/// order.
	/// </summary>
	[TUnitNameAttribute("WpToolOCXFrameUnit")]
	public enum TWPLayoutMode : byte
	{
		
		wplayNormal,
		
		wpWordWrapView,
		
		wplayShowManualPageBreaks,
		
		wplayPageGap,
		
		wplayExtendedPageGap,
		
		wplayShrunkenLayout,
		
		wplayLayout,
		
		wplayFullLayout,
		
		wpDualPageView,
		
		wpThumbNailView,
	}
	#endregion
}
