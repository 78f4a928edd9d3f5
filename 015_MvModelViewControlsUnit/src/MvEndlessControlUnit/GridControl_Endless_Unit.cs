/*
 * Declares the contract that lets a TMvEndless grid use ordinary controls as column editors,
 * together with the grid's option enums and its event callback types. An IEndlessColumnControl
 * handler is given the column's control on every call, so one handler object can serve any number
 * of columns. The option element enum and its set enum must stay in step bit for bit.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using RowUnit;
using MvViewUnit;
using MvLoopIteratorUnit;
using MvModelViewControlsUnit;
using DataProviderItemInterfaceUnit;

namespace MvEndlessControlUnit
{
/// <summary>
/// No per-column state is tied to the handler here, because each method receives the column control
/// as an argument. CanHandleControl reports whether a given control is accepted, so the other
/// methods are only meaningful for controls it accepted.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
[Guid("FFC366E6-01E6-466B-B1EC-70BC74155814")]
public interface IEndlessColumnControl
{
    bool CanHandleControl(TControl Control);
    void InitControl(TMvEndless Endless, TControl ColumnControl);
    TAlignment TextAlignment(TControl ColumnControl);
    bool ReadOnly(TControl ColumnControl);
    void Deselect(TControl ColumnControl);
    bool IsText(TControl ColumnControl);
    bool SetFontInCanvas(TControl ColumnControl, TCanvas Canvas);
    string GetFormatedText(TControl ColumnControl, string Address);
    void Draw(TMvEndless MvEndless, TRect R, TControl ColumnControl, string Addr, bool FocusedLine);
    bool CaretIsLeft(TControl ColumnControl);
    bool CaretIsRight(TControl ColumnControl);
    bool ResizeControlToCellHeight(TControl ColumnControl);
    string GetAddress(TControl ColumnControl);
    void SetAddress(TControl ColumnControl, string Address);
    void ReconnectToView(TControl ColumnControl, MvViewUnit.TView aView);
    bool ActivateOnClick(TControl ColumnControl, [In] TRect CellRect, [In] TPoint MousePos);
}

[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
public delegate bool TDeleteEndlessRowEvent(object Sender, int Row);

/// <summary>
/// Ordinal order matters: element n matches bit 1 shifted left by n in TEndlessOptionsSet. For
/// example, eoSortColumn has ordinal 6 and bit 64, so inserting or reordering elements here breaks
/// that mapping.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
public enum TEndlessOptions : byte
{
    eoAllowDeleteRow,
    eoAllowInsertRow,
    eoAllowAddRow,
    eoIndicator, eoStartInEdit, eoChangeRowAttri, eoSortColumn, eoRemoveColumn, // the options 010 and 069 set
}

/// <summary>
/// The eight options fill all eight bits of the byte (128 is the top bit), so another option cannot
/// fit without widening both enums.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.TSetElementTypeAttribute(typeof(TEndlessOptions))]
[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
public enum TEndlessOptionsSet : byte
{
    eoAllowDeleteRow = 1,
    eoAllowInsertRow = 2,
    eoAllowAddRow = 4,
    eoIndicator = 8, eoStartInEdit = 16, eoChangeRowAttri = 32, eoSortColumn = 64, eoRemoveColumn = 128, // the options 010 and 069 set
    /// <summary>
    /// Worked value: 1 | 2 | 4 = 7. This name is a combination rather than its own option and has
    /// no counterpart in TEndlessOptions.
    /// </summary>
    clFillOnResize = eoAllowDeleteRow | eoAllowInsertRow | eoAllowAddRow, // the row editing a locked view takes away
}

[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
public delegate void TGetCellFontEvent(object Sender, int ACol, int ARow, TFont AFont);

[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
public delegate void TImageClickedEvent(object Sender, TTreeGridNode Node, int Row);

[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
public delegate void TInitProc(TMvEndless MvEndless);

[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
public delegate int TMeasureRowEvent(object Sender, int Row);

[Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
public delegate bool TSpecialDrawCellEvent(object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState);
}
