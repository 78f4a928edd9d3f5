/*
 * Declares the contract between a view and the data behind it. IControlDataHandle identifies one
 * control's data by an address and a data object. IDelfViewBridge takes such handles or field
 * numbers to read values as numbers, dates or text and to write them back through typed Update
 * methods. It also manages endless rows and moves between pages. Page and module work is split
 * into paired Pre and Post calls.
 */
using System;
using DelfAddressUnit;
using DataModelTypes;
using DelfTypesUnit;
using MelneDex;
using FieldNoteListUnit;
using CYVEVIADateUnit;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

namespace DelfViewBridgeUnit
{
  /// <summary>
  /// Auto layout frees the runtime to place the field, so this wrapper must not be marshalled to
  /// code that expects a fixed layout.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TabListFrame
  {
    public TStringList TabList;
  }

  [TUnitName("DelfViewBridgeUnit")]
  [Guid("BA30BA06-BF71-4BF4-9617-DF8A8092978E")]
  public interface IControlDataHandle
  {
    IDelfAddress Address();
    
    Object DataCtrl();
    IControlDataHandle Clone(int aAttribute);
  }

  [TUnitName("DelfViewBridgeUnit")]
  [Guid("D85E8690-5038-429A-AF28-AE51E04D7915")]
  public interface IDelfViewBridge
  {
    bool FlagOn(IControlDataHandle ControlHandle, int AFlag);
    void SetFlags(IControlDataHandle ControlHandle, int AFlag, bool Enable);
    bool GetFormReadOnly();
    /// <summary>
    /// The property accessors are written as a get and set method pair, so callers invoke them
    /// directly.
    /// </summary>
    bool get_FormActive(); void set_FormActive(bool Value);
    /// <summary>
    /// The double return value carries the Extended attribute, and UpdateField marks its Value
    /// parameter the same way.
    /// </summary>
    [return: Extended]
    double GetFloat(IControlDataHandle ControlHandle);
    string GetDate(IControlDataHandle ControlHandle, ushort DateRuleUsed);
    string GetSSN(IControlDataHandle ControlHandle);
    string GetEnclNo(TBinParamObj ParamObj);
    string GetEnclCon(TBinParamObj ParamObj);
    int GetInteger(IControlDataHandle ControlHandle);
    string GetString(IControlDataHandle ControlHandle);
    /// <summary>
    /// Width, decimals, the Style flags and the date rule all feed one call that yields the display
    /// text, unlike the single-type getters above.
    /// </summary>
    string GetText(IControlDataHandle ControlHandle, int width, int decimals, MelneDex.TFieldStyles Style, ushort DateRuleUsed);
    string GetPageTitle(out bool AddInstance);
    bool UsesDcEngine();
    byte GetEngNo();
    void GetValueList(IControlDataHandle ControlHandle, TStringList ValueList);
    string GetAllowedEnclConInputChars();
    TFieldNoteList GetFieldNoteList();
    bool AddEndlessRow(IControlDataHandle DataHandle);
    bool InsertEndlessRow(IControlDataHandle ControlHandle);
    bool DeleteEndlessRow(IControlDataHandle ControlHandle, UInt32 FieldNo);
    /// <summary>
    /// The row count and the current-row getter and setter use ushort, so row positions exchanged
    /// here range from 0 to 65535.
    /// </summary>
    ushort EndlessRowCount(IControlDataHandle ControlHandle);
    void SetCurrentEndlessRow(IControlDataHandle ControlHandle, ushort ACurrent);
    ushort GetCurrentEndlessRow(IControlDataHandle ControlHandle);
    void SelectField(IControlDataHandle ControlHandle, UInt32 FieldNo);
    void SetMemoData(IControlDataHandle ControlHandle, string Value);
    string GetMemoData(IControlDataHandle ControlHandle);
    void ProcessField(UInt32 FieldNo);
    void RefreshPage(ushort InfoWord);
    void RightButtonClicked(UInt32 FieldNo);
    UInt32 GetCurrField();

    /// <summary>
    /// The address is passed by ref, so the implementation may replace the caller's reference. The
    /// same holds for GetCurrentPageId and GetCurrentFormId.
    /// </summary>
    UInt32 GetCurrentField(ref IDelfAddress Address);

    String GetCurrentPageId(ref IDelfAddress Address);

    String GetCurrentFormId(ref IDelfAddress Address);

    int GetQueryPage();
    Object FindField(UInt32 FieldNo);
    Object GetFocusedPage();
    Object GetFocusedModule();
    int GotoQueryPage(int PageNo);
    void PostSelectPage();
    void PostProcPage();
    int GetPageIndex();
    void SetPageIndex(int NewPageIndex);
    String GetPageId();
    void SetPageAttributes(int FocusedAttr, int VisibleAttr);
    void PreProcPage();
    void PreSelectPage();
    /// <summary>
    /// Both answers come back through ref parameters rather than a return value. If the
    /// implementation leaves one unassigned, the caller keeps the value it passed in.
    /// </summary>
    void PrevNextPageExists(ref bool PrevExist, ref bool NextExist);
    void GetTabCaptionList(TStringList TabCaptionList);
    bool PageLocked(Byte PageIndex);
    bool IsQueryDocument();
    string GetEnclosureDescription();
    bool LeftButtonDoubleClicked(UInt32 FieldNo);
    bool ProcessButton(ushort Command, string CommandStr, [In] IDelfAddress Address);
    int GetFirstPageIndex();
    int GetLastPageIndex();
    Byte GetNextPageIndex(Byte ToIndex, bool MoveForward);
    IControlDataHandle GetControlHandle(ushort FieldNo);
    Byte NoOfPages();
    /// <summary>
    /// The numeric and date updates carry a Nothing flag next to Value, while the text-like updates
    /// do not. Only UpdateEnclConField returns a string.
    /// </summary>
    void UpdateField(IControlDataHandle ControlHandle, UInt32 FieldNo, bool Nothing, bool Overridden, [Extended] double Value);
    void UpdateDateField(IControlDataHandle ControlHandle, UInt32 FieldNo, bool Nothing, bool Overridden, TCyveviaDate Value);
    string UpdateEnclConField(IControlDataHandle ControlHandle, UInt32 FieldNo, bool Overridden, string Value);
    void UpdateEnclNoField(IControlDataHandle ControlHandle, UInt32 FieldNo, bool Overridden, string Value);
    void UpdateTextField(IControlDataHandle ControlHandle, UInt32 FieldNo, bool Overridden, string Value);
    void PreExecView();
    void PostExecView(TViewResult ModalViewResult, bool LastModalView);

    void PreProcessModule();
    void PostProcessModule();
    /// <summary>
    /// Page is an AnsiChar, a single character, rather than the integer page index the other page
    /// members use.
    /// </summary>
    bool BroadCastProceed( int FormAttrId, int Instance, AnsiChar Page );

    void EndlessHeaderClicked(int Command);
  }
}
