/*
 * Declares value types that bundle a notify interface with a storage unit, a canvas with a cell
 * position and a format word, a lone grid index, and a canvas with a cell position and a text
 * offset.
 */
namespace MvWorkPaperViewUnit
{
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using AuditStorageUnit;
	using TaStatementUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvWorkPaperViewUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct NotifyContext
	{
		public ITaNotifyApp TaNotifyApp;
		public TAuditStorageUnit AuditStorageUnit;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct CellFormatContext
	{
		public TControlCanvas Canvas;
		public int Col;
		public int Row;
		public ushort Format;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct GridIndexContext
	{
		public int GridIndex;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct CellTextContext
	{
		public int ACol;
		public int ARow;
		public TControlCanvas Canvas;
		public int TextOffset;
	}
}
