/*
 * Gathers page info, screen resolution, X and Y, a main and a sub caption, a TListView, top and
 * bottom margins and a current row in one internal struct; LayoutKind.Auto lets the runtime choose
 * field order.
 */
#pragma warning disable 1591

namespace StructuredInfoListviewPrintUnit
{
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	[StructLayout(LayoutKind.Auto)]
	internal struct b
	{
		public TStructuredInfoListviewPrint.TPageInfo info;
		public int screenres;
		public int X;
		public int Y;
		public string MainCaption;
		public string SubCaption;
		public TListView ListView;
		public int BottomMargin;
		public int TopMargin;
		public int CurrentRow;
	}
}
