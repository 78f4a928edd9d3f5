/*
 * Declares the delegate types for callbacks that a view can be configured with. Most receive the
 * TDelfModel and a page index, so the handler knows which page it concerns. Several have the same
 * name as an IDelfViewBridge member and carry the same data. A few report back through ref
 * parameters instead of a return value.
 */
using System;
using DataModelTypes;
using DelfModelUnit;
using DelfTypesUnit;
using DelfAddressUnit;
using DelfViewBridgeUnit;
using Borland.Vcl;
using Borland.Delphi;

namespace DelfViewOptionsUnit
{
  /// <summary>
  /// This is a factory shape: given a document object and whether the view is modal, it produces an
  /// IDelfViewBridge.
  /// </summary>
  [TUnitName("DelfViewOptionsUnit")]
  public delegate IDelfViewBridge TCreateFEDelfViewBridge(Object Document, bool aModal);

  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TDelfMessageProc(ref TMessage Message);

  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TEndlessHeaderClicked(TDelfModel Model, int PageIndex, int Command);

  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TFieldHint(string aText);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TFocusField(TDelfModel Model, int PageIndex, int FieldNo);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate string TGetAllowedEnclConInputChars();
  [TUnitName("DelfViewOptionsUnit")]
  public delegate string TGetEnclosureConnectionStr(TBinParamObj ParamObj);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate string TGetEnclosureDescription(TDelfModel Model, int PageIndex);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate string TGetEnclosureStr(TBinParamObj ParamObj);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate bool TGetFormReadOnly(TDelfModel Model, int PageIndex);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate bool TGetPageLocked(TDelfModel Model, int PageIndex);
  /// <summary>
  /// IDelfViewBridge.GetPageTitle returns the title and an out flag. This handler instead edits
  /// both through ref, so it sees the values passed in and may keep them.
  /// </summary>
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TGetPageTitle(TDelfModel Model, int PageIndex, ref string Title, ref bool AddInstance);
  /// <summary>
  /// Handled is ref, so a handler that does not touch it passes the caller's starting value back.
  /// The bridge's LeftButtonDoubleClicked returns a bool instead.
  /// </summary>
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TLeftButtonDoubleClicked(TDelfModel Model, int PageIndex, UInt32 FieldNo, ref bool Handled);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate bool TOkToDeleteEndlessRow(TDelfModel Model, int PageIndex, UInt32 FieldNo, IDelfAddress Address);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TPostProcPage(TDelfModel Model, int PageIndex );
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TPostProcessModule(TDelfModel Model, int PageIndex);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TPostSelectPage(TDelfModel Model, int PageIndex);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TPreProcPage(TDelfModel Model, int PageIndex);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TPreProcessModule(TDelfModel Model, int PageIndex);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TPreSelectPage(TDelfModel Model, int PageIndex, bool PrevExist, bool NextExist);
  /// <summary>
  /// CommandStr and Handled are both ref. In one call the handler may rewrite the command text and
  /// mark the button as dealt with.
  /// </summary>
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TProcessButton(TDelfModel Model, int PageIndex, int Command, ref string CommandStr, IDelfAddress Address, ref bool Handled);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TProcessField(TDelfModel Model, int PageIndex, int FieldNo);
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TRightButtonClicked(TDelfModel Model, int PageIndex, UInt32 FieldNo);

  /// <summary>
  /// The setters take the model and an address rather than a page index and write the string Value.
  /// The matching getters above take only a TBinParamObj.
  /// </summary>
  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TSetEnclosureConnectionStr(TDelfModel Model, IDelfAddress Address, string Value);

  [TUnitName("DelfViewOptionsUnit")]
  public delegate void TSetEnclosureStr(TDelfModel Model, IDelfAddress Address, string Value);
}
