/*
 * Declares a byte bit-set over the bookmark actions of TTreeNodeXMLTableData, one bit per action
 * at the position of its ordinal.
 */
using System;
using Borland.Delphi;

namespace TreeNodeXMLTableDataUnit
{
    #region Delphi set TTableBookmarkActions

    [Serializable]
    [Flags]
    [TSetElementType(typeof(TTreeNodeXMLTableData.TTableBookmarkAction))]
    internal enum TTableBookmarkActions : byte
    {
      tbaNodePagebreak = 1 << (int)TTreeNodeXMLTableData.TTableBookmarkAction.tbaNodePagebreak,
      tbaAddLineBefore = 1 << (int)TTreeNodeXMLTableData.TTableBookmarkAction.tbaAddLineBefore,
      tbaAddLineAfter = 1 << (int)TTreeNodeXMLTableData.TTableBookmarkAction.tbaAddLineAfter,
      tbaDeleteLine = 1 << (int)TTreeNodeXMLTableData.TTableBookmarkAction.tbaDeleteLine,
      tbaModifyColumns = 1 << (int)TTreeNodeXMLTableData.TTableBookmarkAction.tbaModifyColumns,
    }

    #endregion

}
