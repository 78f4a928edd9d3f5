// Stands in for AxDocumentGeneratorOCX, the .NET wrappers (AxHost) of the document generator's ActiveX editors
// (a WPTools-based rich-text editor AxWpToolFrameOCX and the XML table editor AxXMLTableFrameOCX), which are not in
// the repository and served by no registry, and need COM. A plain control: it keeps the content, styles, field
// formats and table cells the frames hand it and gives the content back on SaveData; editing commands do nothing.
using System.Collections.Generic;
using System.Windows.Forms;

namespace AxDocumentGeneratorOCX
{
  public class IWpToolFrameOCXEvents_OnSetAnythingChangedEvent { public bool value; }
  public class IWpToolFrameOCXEvents_OnIterateAddressesExCallbackEvent { public string addressStr, kindsStr; public bool result; }
  public delegate void IWpToolFrameOCXEvents_OnSetAnythingChangedEventHandler(object sender, IWpToolFrameOCXEvents_OnSetAnythingChangedEvent e);
  public delegate void IWpToolFrameOCXEvents_OnIterateAddressesExCallbackEventHandler(object sender, IWpToolFrameOCXEvents_OnIterateAddressesExCallbackEvent e);
  public class IXMLTableFrameOCXEvents_OnSetAnythingChangedEvent { public bool value; }
  public class IXMLTableFrameOCXEvents_OnAddBookmarkActionsEvent { public string bookMarkData, nodeBookmarkId; }
  public class IXMLTableFrameOCXEvents_OnIterateAddressesExCallbackEvent { public string addressStr, kindsStr; public bool result; }
  public delegate void IXMLTableFrameOCXEvents_OnSetAnythingChangedEventHandler(object sender, IXMLTableFrameOCXEvents_OnSetAnythingChangedEvent e);
  public delegate void IXMLTableFrameOCXEvents_OnAddBookmarkActionsEventHandler(object sender, IXMLTableFrameOCXEvents_OnAddBookmarkActionsEvent e);
  public delegate void IXMLTableFrameOCXEvents_OnIterateAddressesExCallbackEventHandler(object sender, IXMLTableFrameOCXEvents_OnIterateAddressesExCallbackEvent e);

  /// <summary>What both editors share: the content handed in by Init and given back by SaveData.</summary>
  public class AxFrameOCXBase : Control
  {
    public string ContentXML = "", DocumentKinds = "", StylesXML = "", FieldFormatsXML = "", PicturesXML = "";
    public object[] Settings = new object[0];
    public AxHost.State OcxState { get; set; }
    public bool StartWithPageBreak { get; set; }
    public void InitOCX(int AppHandle) { }
    public void Init(string aContentXML, string aDocumentKinds, string aStylesXML, string aFieldFormatsXML, string aPicturesXML, params object[] aSettings)
    {
      ContentXML = aContentXML ?? ""; DocumentKinds = aDocumentKinds ?? ""; StylesXML = aStylesXML ?? ""; FieldFormatsXML = aFieldFormatsXML ?? ""; PicturesXML = aPicturesXML ?? ""; Settings = aSettings;
    }
    /// <summary>0: the content is in Data.</summary>
    public int SaveData(ref string Data) { Data = ContentXML; return 0; }
    public string GetExceptionMsg() => "";
    public void StylesChanged(string aStylesXML) => StylesXML = aStylesXML ?? "";
    /// <summary>The addresses live in the editor's fields, which this stand-in does not parse: none are reported.</summary>
    public void IterateAddressesEx(ref string AddressesXML, string AddressKinds) { }
    public void ExecuteCommand(int Command) { }
    public bool CanExecuteCommand(int Command) => false;
    public bool CanExecuteCheckedCommand(int Command, ref bool Checked) => false;
    public void DoUpdateActions() { }
    public int DoPerformMsg(uint Msg, int WParam, int LParam) => 0;
  }

  public class AxWpToolFrameOCX : AxFrameOCXBase
  {
    public event IWpToolFrameOCXEvents_OnSetAnythingChangedEventHandler OnSetAnythingChanged;
    public event IWpToolFrameOCXEvents_OnIterateAddressesExCallbackEventHandler OnIterateAddressesExCallback;
    /// <summary>Set by the host without an event; the editor reports its own changes (here: an imported text) through OnSetAnythingChanged.</summary>
    public bool Modified { get; set; }
    public short WPLayoutMode { get; set; }
    public bool ShowAddFieldButton { get; set; }
    public string Rtf = "";
    public void ImportRtf(string aRtf) { Rtf = aRtf ?? ""; Modified = true; OnSetAnythingChanged?.Invoke(this, new IWpToolFrameOCXEvents_OnSetAnythingChangedEvent { value = true }); }
    public void SetFocusHere() => Focus();
  }

  public class AxXMLTableFrameOCX : AxFrameOCXBase
  {
    public event IXMLTableFrameOCXEvents_OnSetAnythingChangedEventHandler OnSetAnythingChanged;
    public event IXMLTableFrameOCXEvents_OnAddBookmarkActionsEventHandler OnAddBookmarkActions;
    public event IXMLTableFrameOCXEvents_OnIterateAddressesExCallbackEventHandler OnIterateAddressesExCallback;
    /// <summary>The cells set through AddTextInCell / SetCellStyle: text and style by (row, column).</summary>
    public readonly Dictionary<(int, int), (string Text, string Style)> Cells = new Dictionary<(int, int), (string, string)>();
    readonly Dictionary<(bool, int), double> FWidths = new Dictionary<(bool, int), double>();
    readonly List<int> FTabs = new List<int>();
    bool FAnythingChanged;
    public bool AddBookmarkActionsActive { get; set; }
    public bool ReadOnly { get; private set; }
    public int TableWidth { get; private set; }
    public bool GetAnythingChanged() => FAnythingChanged;
    public void SetAnythingChanged(bool Value) => FAnythingChanged = Value;
    public void SetReadOnly(bool Value) => ReadOnly = Value;
    public void SetTableWidth(int aWidth) => TableWidth = aWidth;
    public void AddTab(int aPos) => FTabs.Add(aPos);
    public void AddTextInCell(int aRow, int aCol, string aText, string aStyle) { Cells[(aRow, aCol)] = (aText, aStyle); FAnythingChanged = true; }
    public void AddTextInCell2(int aRow, int aCol, string aText, string aBaseParagraphStyle, string aStyleXML) => AddTextInCell(aRow, aCol, aText, aBaseParagraphStyle);
    public void SetCellStyle(int aRow, int aCol, string aStyle) { Cells.TryGetValue((aRow, aCol), out var c); Cells[(aRow, aCol)] = (c.Text, aStyle); }
    public void SetCellStyle2(int aRow, int aCol, string aStyleXML) => SetCellStyle(aRow, aCol, aStyleXML);
    public void InsertRowEx(int Row) => MoveRows(Row, 1);
    public void DeleteRowEx(int Row) { foreach (var k in new List<(int, int)>(Cells.Keys)) if (k.Item1 == Row) Cells.Remove(k); MoveRows(Row + 1, -1); }
    void MoveRows(int From, int By)
    {
      var Moved = new Dictionary<(int, int), (string, string)>();
      foreach (var c in Cells) Moved[c.Key.Item1 >= From ? (c.Key.Item1 + By, c.Key.Item2) : c.Key] = c.Value;
      Cells.Clear(); foreach (var c in Moved) Cells[c.Key] = c.Value;
      FAnythingChanged = true;
    }
    public int GetColumnCount(bool aHeader) { int n = 0; foreach (var k in FWidths.Keys) if (k.Item1 == aHeader && k.Item2 >= n) n = k.Item2 + 1; foreach (var k in Cells.Keys) if (k.Item2 >= n) n = k.Item2 + 1; return n; }
    public double GetColumnWidth(int Index, bool aHeader) => FWidths.TryGetValue((aHeader, Index), out var w) ? w : 0;
    public void SetColumnWidth(int Index, double Value, bool aHeader) => FWidths[(aHeader, Index)] = Value;
    public bool ModifyColumns(bool aModifyHeader) => false;
  }
}
