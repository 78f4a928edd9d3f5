/*
 * Declares the model layer's shared vocabulary. That is the observer event codes, the delegate
 * types through which typed models (bool, date, float, int, string, field) get and set values via
 * handlers, and several option enums, each paired with a Delphi-style set enum. In every pair the
 * set enum's bits follow the element enum's ordinals (bit = 1 shifted by ordinal), so the two must
 * be edited together.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using RowUnit;

namespace MvModelUnit
{
internal enum TCrLf : byte
{
    clCr,
    clLf,
    clCrLf,
}

/// <summary>
/// clCrLf has its own bit, 4, rather than being clCr | clLf (3), so a set holding both clCr and
/// clLf does not equal clCrLf.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.TSetElementTypeAttribute(typeof(TCrLf))]
internal enum TCrLfSet : byte
{
    /// <summary>
    /// The empty set, 0, which has no counterpart in TCrLf.
    /// </summary>
    clNone = 0,
    clCr = 1,
    clLf = 2,
    clCrLf = 4,
}

/// <summary>
/// Returns a TCheckBoxState, which can also express the grayed state that the plain bool of
/// TGetBoolValueEvent cannot.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate TCheckBoxState TGetBoolStateEvent(TBoolMd Md);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate bool TGetBoolValueEvent(TBoolMd Md);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate Borland.Delphi.TDateTime TGetDateValueEvent(TDateMd Md);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate bool TGetDefinedEvent(TFldMd Md);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate double TGetFloatValueEvent(TFloatMd Md);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate int TGetIntValueEvent(TIntMd Md);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate string TGetStrValueEvent(TStrMd Md);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate void TModelChangeEvent(TMd Md);

/// <summary>
/// Only msLoading exists, so a TModelStatusSet value is either empty (0) or 1.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public enum TModelStatus : byte
{
    msLoading,
}

[Serializable]
[Flags]
[Borland.Delphi.TSetElementTypeAttribute(typeof(TModelStatus))]
[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public enum TModelStatusSet : byte
{
    msLoading = 1,
}

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public enum TNodeDrawOption : byte
{
    ndoTop,
    ndoBottom,
    ndoRight,
    ndoOpen,
    ndoClosed,
}

[Serializable]
[Flags]
[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
[Borland.Delphi.TSetElementTypeAttribute(typeof(TNodeDrawOption))]
public enum TNodeDrawOptions : byte
{
    ndoTop = 1,
    ndoBottom = 2,
    ndoRight = 4,
    ndoOpen = 8,
    ndoClosed = 16,
}

/// <summary>
/// Several names below are aliases that share another member's value and compare equal to it.
/// ObserverEvent_DeleteAll and EV_BEFORE_INSERT_ROW both equal oeDestroyed, so a switch on this
/// type can list only one name per value.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public enum TObserverEvent : byte
{
    /// <summary>
    /// Value 0, which is the default of an unassigned TObserverEvent field and also the value of
    /// the Changed, EV_CHANGE and ObserverEvent_ChangeValue aliases.
    /// </summary>
    oeChanged,
    oeAddRow,
    oeDeleteRow,
    oeInsertRow,
    oeValueChanged, oeUpdated, oeDestroyed, oeInsertedIndex, oeCreated, oeChangedRow,
    oeWhenChangeField, oeNewRow, oeModelDataChanged, oeModelChanged, oeInsertAt, oeDestroyRow,
    evRowPressed, evSelectNodePressed,
    omeRedraw = oeModelDataChanged, // a caller's name (an extender telling its owner's views its data changed, as TAttachedFilesExtender does)
    // 001's calculation observers (two versions of one budget calculation): a cell's value changed (the grid's oeChanged
    // at its own address, for the cell the message names); rows removed from the
    // grid (the grid's oeDestroyed, -1 for all, at its own address); a row added or inserted; data loaded
    ObserverEvent_ChangeValue = oeChanged, EV_CHANGE = oeChanged, ObserverEvent_DeleteAll = oeDestroyed,
    EV_BEFORE_INSERT_ROW = oeDestroyed, ObserverEvent_Insert = oeInsertedIndex, ObserverEvent_Delete = oeDeleteRow, EV_ADD_MODEL = oeCreated,
    /// <summary>
    /// Counting from oeChanged = 0, oeModelDataChanged is 12. This alias and omeRedraw therefore
    /// share 12, and an observer cannot tell them apart by event code.
    /// </summary>
    EV_LOAD_FROM_FILE = oeModelDataChanged,
    Changed = oeChanged, // 073's navigation view model's name
}

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate TTreeGridNode TOnCreateTreeGridNode(TCustomRowManager aRowManager);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate void TOnNodeCollapsedExpanded(TTreeGridNode Node);

/// <summary>
/// Receives both a bool and a TCheckBoxState, matching the two getter delegates above, so a setter
/// can store the grayed state too.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate void TSetBoolValueEvent(TBoolMd Md, bool Value, TCheckBoxState State);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate void TSetDateValueEvent(TDateMd Md, Borland.Delphi.TDateTime Value);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate void TSetDefinedEvent(TFldMd Md, bool Value);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate void TSetFloatValueEvent(TFloatMd Md, double Value);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate void TSetIntValueEvent(TIntMd Md, int Value);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public delegate void TSetStrValueEvent(TStrMd Md, string Value);

[Borland.Delphi.TUnitNameAttribute("MvModelUnit")]
public enum TTreeGridSelectionOption : byte
{
    tgsoNone,
    tgsoMulti,
    tgsoExtendedMulti,
}
}
