/*
 * Declares TAddBookmarkActions, a delegate taking a TBookmark and a node bookmark id string, and
 * the byte-backed command enum TXmlTableInnerFrameCommand.
 */
#pragma warning disable 1591

namespace DocumentGeneratorUITypes
{
	using Borland.Delphi;
	
	
	#region TAddBookmarkActions
	[TUnitNameAttribute("DocumentGeneratorUITypes")]
	public delegate void TAddBookmarkActions(BookmarkManagerUnit.TBookmark Bookmark, string aNodeBookmarkId);
	#endregion
	
	#region TXmlTableInnerFrameCommand
	/// <summary>
	/// Implicit values run from 0 for tifcAddRow to 22 for tifcClearTable in declaration order, so
	/// inserting a member shifts every later value.
	/// </summary>
	[TUnitNameAttribute("DocumentGeneratorUITypes")]
	public enum TXmlTableInnerFrameCommand : byte
	{
		
		tifcAddRow,
		
		tifcInsertRow,
		
		tifcDeleteRow,
		
		tifcInsertField,
		
		tifcInsertEnumeratField,
		
		tifcInsertSumField,
		
		tifcInsertTotalSumField,
		
		tifcInsertSection,
		
		tifcInsertPageNumberField,
		
		tifcInsertPicture,
		
		tifcModifyField,
		
		tifcModifyEnumeratField,
		
		tifcModifySection,
		
		tifcDeleteField,
		
		tifcEditNodeSettings,
		
		tifcToggleUseTableHeader,
		
		tifcToggleUsePageBreakNode,
		
		tifcUsePageBreakNode,
		
		tifcEditColumnSettings,
		
		tifcShowFontDialog,
		
		tifcShowParagraphDialog,
		
		tifcShowCellDialog,
		
		tifcClearTable,
	}
	#endregion
}
