/*
 * Declares TFindStyleFunc, a delegate mapping an int Level to a string.
 */
#pragma warning disable 1591

namespace TOCFrameUnit
{
	using Borland.Delphi;
	
	
	#region TFindStyleFunc
	[TUnitNameAttribute("TOCFrameUnit")]
	public delegate string TFindStyleFunc(int Level);
	#endregion
}
