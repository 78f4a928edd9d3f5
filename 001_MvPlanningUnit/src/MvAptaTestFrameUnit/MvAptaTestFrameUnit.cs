/*
 * Holds two small value types that carry a canvas, either with a column and a format word or with
 * a cell's column and row.
 */
namespace MvAptaTestFrameUnit
{
	using System.Runtime.InteropServices;
	using Borland.Vcl;

	/// <summary>
	/// Interface part of Delphi unit 'MvAptaTestFrameUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ColumnDrawContext
	{
		public TControlCanvas Canvas;
		public int Col;
		public ushort Format;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct CellDrawContext
	{
		public int ACol;
		public int ARow;
		public TControlCanvas Canvas;
	}
}
