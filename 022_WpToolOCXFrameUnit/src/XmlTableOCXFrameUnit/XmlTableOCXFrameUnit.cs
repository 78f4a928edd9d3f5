/*
 * Hosts a table-editing ActiveX control inside a VCL frame and converts between the program's XML
 * objects and the control's string-based interface. InitOCX creates and wires the control. Init
 * then serializes the table node, styles, field formats, pictures and page margins into strings
 * for it, and SaveData parses the control's XML back into the tree node. Events from the control
 * come back through handlers that parse bookmark and address strings, call the program's callbacks
 * and write the results back into the event arguments. TDGDTableNode wraps one such frame as a
 * plain windowed control and forwards its editing calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.CompilerServices;
using IdBaseFrameUnit;
using AxDocumentGeneratorOCX;
using XmlTableNetOCXFrameUnit;
using DgdFrameFactoryUnit;
using TreeNodeXMLTableDataUnit;
using DocumentGeneratorUITypes;
using HelpSystemUnit;
using NjXMLStyleManagerUnit;
using NjXMLAddressManagerUnit;
using BookmarkManagerUnit;
using NjXMLFieldFormatManagerUnit;
using NjXMLPictureManagerUnit;
using DGDStreamUnit;
using TreeNodeDataUnit;
using DocumentGeneratorTypes;
using TreeNodeDocumentInfoDataUnit;
using TreeNodePageSettingsDataUnit;
using XmlTableOCXFrameUnit;
namespace XmlTableOCXFrameUnit{
[Borland.Delphi.TUnitName("XmlTableOCXFrameUnit")]
public partial class TXmlTableOCXFrame : TIdBaseFrame, IXmlTableNodeFrame, IDgdNodeFrame
{
/// <summary>
/// Windowed host created by InitOCX; it owns the ActiveX control and is parented to this frame.
/// </summary>
internal  TXmlTableNetOCXFrame Container = null;
/// <summary>
/// The control itself, taken from Container.OCX; almost every member below delegates to it, so
/// InitOCX must run before any of them.
/// </summary>
internal  AxXMLTableFrameOCX Frame = null;
internal  TTreeNodeXMLTableData FXMLTableData = null;
internal  TAddBookmarkActions FOnAddBookmarkActions = null;
internal  TNjXMLStyleManager FStyleManager = null;
/// <summary>
/// Set only while IterateAddressesEx is running; it serves both as the target for the control's
/// per-address callbacks and as a guard against re-entry.
/// </summary>
internal  TIterateAddressesExCallback FCurrentIterateAddressesExCallback = null;
internal void OCX_SetAnythingChanged(System.Object ASender, IXMLTableFrameOCXEvents_OnSetAnythingChangedEvent e)
{
SetAnythingChanged(e.value);
}

/// <summary>
/// Round-trips a bookmark through XML: the control's bookmark string is parsed into a TBookmark,
/// the registered handler may change its actions, and the bookmark is then rewritten under a fresh
/// "bm" root and returned through e.bookMarkData.
/// </summary>
internal void OCX_AddBookmarkActionsEvent(System.Object ASender, IXMLTableFrameOCXEvents_OnAddBookmarkActionsEvent e)
{
if (FOnAddBookmarkActions != null)
{
TStringStream Stream = new TStringStream(e.bookMarkData);
try
{
IXMLDocument Document = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
// Whitespace preservation is set on both the wrapper and the underlying DOM, so text content is
// carried through the parse unchanged.
Document.SetParseOptions(Document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
((IDOMParseOptions)(Document.GetDOMDocument())).preserveWhiteSpace = true;
Document.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
TBookmark Bookmark = new TBookmark(Document.GetDocumentElement());
Bookmark.ReadActions(Document.GetDocumentElement());
FOnAddBookmarkActions(Bookmark, e.nodeBookmarkId);
// A new empty document is used for output, so the re-serialized bookmark does not carry the parsed
// input along with it.
Document = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
Document.SetParseOptions(Document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
((IDOMParseOptions)(Document.GetDOMDocument())).preserveWhiteSpace = true;
Document.AddChild("bm");
Bookmark.Write(Document.GetDocumentElement());
// The input stream is freed here and replaced; the finally block then frees only the output
// stream, so no stream is freed twice.
Stream.Free();
Stream = new TStringStream("");
Document.SaveToStream(Stream);
e.bookMarkData = Stream.DataString;
}
finally
{
Stream.Free();
}
}
}

/// <summary>
/// Called by the control for each address while Frame.IterateAddressesEx runs. The address string
/// is parsed and handed to the stored callback, and the address is re-serialized into e.addressStr
/// only when the callback returns true; otherwise the control keeps its original string.
/// </summary>
internal void OCX_IterateAddressesExCallbackEvent(System.Object ASender, IXMLTableFrameOCXEvents_OnIterateAddressesExCallbackEvent e)
{
TStringStream Stream = null;
TXMLAddress XMLAddress = new TXMLAddress();
Stream = new TStringStream(e.addressStr);
XMLAddress.Read(Stream);
Stream.Free();
e.result = FCurrentIterateAddressesExCallback(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit.StringAsAddressKinds(e.kindsStr), XMLAddress);
if (e.result)
{
Stream = new TStringStream("");
XMLAddress.Write(Stream);
e.addressStr = Stream.DataString;
Stream.Free();
}
XMLAddress.Free();
}

internal TAddBookmarkActions GetOnAddBookmarkActions()
{
return FOnAddBookmarkActions;
}

/// <summary>
/// The control is told whether a handler exists, so bookmark-action events are raised only while
/// one is assigned.
/// </summary>
internal void SetOnAddBookmarkActions([In] TAddBookmarkActions Value)
{
FOnAddBookmarkActions = Value;
Frame.AddBookmarkActionsActive = FOnAddBookmarkActions != null;
}

/// <summary>
/// Keeps the style manager and the control in step. Before the styles dialog opens, pending table
/// edits are saved into the node. After it closes, the full style set is serialized and pushed to
/// the control.
/// </summary>
internal void DGDStyleEvent(TNjXMLStyleManager Sender, TDGDStyleCommand Command, System.Object Data)
{
switch (Command)
{
case TDGDStyleCommand.dscBeforeShowStyles:
if (AnythingChanged)
{
SaveData();
AnythingChanged = false;
}
break;
case TDGDStyleCommand.dscAfterShowStyles:
TStringStream Stream = new TStringStream("");
FStyleManager.WriteXMLToStream(Stream);
Frame.StylesChanged(Stream.DataString);
Stream.Free();
break;
}
}

protected internal override void SetReadOnly([In] bool Value)
{
base.SetReadOnly(Value);
Frame.SetReadOnly(Value);
}

/// <summary>
/// The frame counts as changed if either the base frame flag or the control reports a change.
/// </summary>
protected internal override bool GetAnythingChanged()
{
return (base.GetAnythingChanged() || Frame.GetAnythingChanged());
}

/// <summary>
/// The value is written to both sides, so clearing it here also clears the control's own flag.
/// </summary>
protected internal override void SetAnythingChanged([In] bool Value)
{
base.SetAnythingChanged(Value);
Frame.SetAnythingChanged(Value);
}

/// <summary>
/// Serializes the whole address manager to a string, lets the control iterate and rewrite it, then
/// reloads the manager from the returned string. During the call the control calls back into
/// OCX_IterateAddressesExCallbackEvent for each address.
/// </summary>
protected internal override void IterateAddressesEx(TNjXmlAddressConverter AddressConverter, TAddressKinds AddressKinds)
{
// A second call while one is still running would overwrite the stored callback, so nested calls
// are rejected.
if (FCurrentIterateAddressesExCallback != null)
{
throw new Exception("TXmlTableOCXFrame.IterateAddressesEx: Recursive call.");
}

FCurrentIterateAddressesExCallback = AddressConverter.Callback;
try
{
TStringStream Stream = new TStringStream("");
AddressConverter.AddressManager.Save(Stream);
string Value = Stream.DataString;
Stream.Free();
Frame.IterateAddressesEx(ref Value, NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit.AddressKindsAsString(AddressKinds));
Stream = new TStringStream(Value);
AddressConverter.AddressManager.Load(Stream);
Stream.Free();
}
finally
{
// Cleared in finally, so a failed iteration does not leave the guard set and block later calls.
FCurrentIterateAddressesExCallback = null;
}
}

protected internal void InsertRowEx(int Row)
{
Frame.InsertRowEx(Row);
}

void IXmlTableNodeFrame.InsertRowEx(int Row)
{
this.InsertRowEx(Row);
}

protected internal void DeleteRowEx(int Row)
{
Frame.DeleteRowEx(Row);
}

void IXmlTableNodeFrame.DeleteRowEx(int Row)
{
this.DeleteRowEx(Row);
}

public override void InitiateAction()
{
base.InitiateAction();
Frame.DoUpdateActions();
}

/// <summary>
/// Factory: creates the frame, builds the control, then loads the node data. InitOCX must come
/// first because Init uses Frame. On failure the exception is recorded as the current exception
/// object, the half-built frame is freed, and the exception is rethrown.
/// </summary>
[TMethod(4)]
public static IDgdNodeFrame GetFrame(TXmlTableOCXFrame.TMetaClass Self, TTreeNodeData aNode, Component AOwner, TFrameParameters aFrameParameters)
{
TXmlTableOCXFrame Result = new TXmlTableOCXFrame(AOwner);
try
{
Result.InitOCX();
Result.Init((TTreeNodeXMLTableData)aNode, aFrameParameters.DocumentKinds, aFrameParameters.StyleManager, aFrameParameters.FieldFormatManager, aFrameParameters.DGDStream, aFrameParameters.TableUsages);
return Result;
}
catch (Exception E)
{
System.Object LastException = E is RuntimeWrappedException ? ((RuntimeWrappedException)E).WrappedException : E;
Borland.Delphi.Units.System.ExceptObj = LastException;
Result.Free();
throw;
}
}
public TXmlTableOCXFrame(Component AOwner) : base(AOwner)
{
// Marks the frame as an action client, so the VCL action update cycle reaches InitiateAction,
// which asks the control to refresh its actions.
ControlStyle = ControlStyle | TControlStyle.csActionClient;
}
/// <summary>
/// Unregisters from the style manager so it stops calling DGDStyleEvent on a destroyed frame; the
/// Disposed_ flag makes repeated calls harmless.
/// </summary>
public override void Destroy()
{
if (!Disposed_)
{
if (FStyleManager != null)
{
FStyleManager.RemoveObserver(DGDStyleEvent);
}

base.Destroy();
Disposed_ = true;
}
}
/// <summary>
/// Creates the container and its control, fills this frame's client area with it, initializes the
/// control with the application handle, and subscribes the three event handlers.
/// </summary>
public void InitOCX()
{
Container = new TXmlTableNetOCXFrame(this);
try
{
// If the control cannot be created, the container is freed before rethrowing, so no half-built
// child is left attached.
Container.CreateOCX();
}
catch (Exception E)
{
System.Object LastException = E is RuntimeWrappedException ? ((RuntimeWrappedException)E).WrappedException : E;
Borland.Delphi.Units.System.ExceptObj = LastException;
Container.Free();
throw;
}
Container.BoundsRect = base.ClientRect;
Container.Align = TAlign.alClient;
Container.Parent = this;
Frame = Container.OCX;
Frame.InitOCX(Borland.Vcl.Units.Forms.Application.Handle.ToInt32());
Frame.OnSetAnythingChanged += new AxDocumentGeneratorOCX.IXMLTableFrameOCXEvents_OnSetAnythingChangedEventHandler(OCX_SetAnythingChanged);
Frame.OnAddBookmarkActions += new AxDocumentGeneratorOCX.IXMLTableFrameOCXEvents_OnAddBookmarkActionsEventHandler(OCX_AddBookmarkActionsEvent);
Frame.OnIterateAddressesExCallback += new AxDocumentGeneratorOCX.IXMLTableFrameOCXEvents_OnIterateAddressesExCallbackEventHandler(OCX_IterateAddressesExCallbackEvent);
}

/// <summary>
/// Loads a table node into the control. Every input is turned into a string: the node is imported
/// into a new document under a "root" element with the stream namespaces, and styles, field formats
/// and pictures are each written to their own stream. Margins are sent in hundredths of a
/// centimetre, for example 2.5 cm becomes 250. The checked casts throw on values outside the int
/// range.
/// </summary>
public void Init(TTreeNodeXMLTableData XMLTableData, TStrings DocumentKinds, TNjXMLStyleManager aStyleManager, TNjXMLFieldFormatManager FieldFormatManager, TDGDStream DGDStream, TXmlTableUsages TableUsages)
{
// Detaches from any previous style manager, so calling Init again does not leave a stale observer
// behind.
if (FStyleManager != null)
{
FStyleManager.RemoveObserver(DGDStyleEvent);
}

FXMLTableData = XMLTableData;
FStyleManager = aStyleManager;
string Data;
string StyleManagerData;
string FieldFormatsString;
string PictureStoreString;
IXMLDocument Document = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
Document.SetParseOptions(Document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
((IDOMParseOptions)(Document.GetDOMDocument())).preserveWhiteSpace = true;
Document.AddChild("root");
TDGDStream.SetNameSpaces(Document);
// The node is imported as a deep copy, so the live tree node is not moved into the temporary
// document.
IDOMNode NewChild = Document.GetDOMDocument().importNode(FXMLTableData.NodeElement.GetDOMNode(), true);
Document.GetDocumentElement().GetDOMNode().appendChild(NewChild);
TStringStream Stream = new TStringStream("");
try
{
Document.SaveToStream(Stream);
Data = Stream.DataString;
}
finally
{
Stream.Free();
}

Stream = new TStringStream("");
try
{
aStyleManager.WriteXMLToStream(Stream);
StyleManagerData = Stream.DataString;
}
finally
{
Stream.Free();
}

Stream = new TStringStream("");
try
{
FieldFormatManager.SaveToStream(Stream);
FieldFormatsString = Stream.DataString;
}
finally
{
Stream.Free();
}

// The picture manager obtained here is freed in the finally block once it has been serialized,
// whether or not saving succeeds.
TNjXMLPictureManager PictureStore = XMLTableData.GetPictureManager();
Stream = new TStringStream("");
try
{
PictureStore.SaveToStream(Stream);
PictureStoreString = Stream.DataString;
}
finally
{
Stream.Free();
PictureStore.Free();
}

// The cast assumes the table's top node is document info, which holds the page margins.
TTreeNodeDocumentInfoData DocumentInfo = (TTreeNodeDocumentInfoData)XMLTableData.TopNode;
Frame.Init(Data, DocumentKinds.CommaText, StyleManagerData, FieldFormatsString, PictureStoreString, DocumentGeneratorTypes.Units.DocumentGeneratorTypes.TableUsagesToInt(TableUsages), DGDStream.SystemTemplate, DGDStream.ExtendedEdit, checked((int)Math.Round(DocumentInfo.LeftMarginAsCM * 100)), checked((int)Math.Round(DocumentInfo.TopMarginAsCM * 100)), checked((int)Math.Round(DocumentInfo.RightMarginAsCM * 100)), checked((int)Math.Round(DocumentInfo.BottomMarginAsCM * 100)));
// The observer is added only after Frame.Init succeeds, so DGDStyleEvent does not fire before the
// control has its data.
FStyleManager.AddObserver(DGDStyleEvent);
}

/// <summary>
/// Writes the control's content back into the tree node. A return value of 0 means success, and
/// Data then holds XML whose document element wraps the table node, mirroring the "root" wrapper
/// built in Init. Any other value raises an exception with the control's own message.
/// </summary>
public override void SaveData()
{
string Data = default(string);
if (Frame.SaveData(ref Data) == 0)
{
TStringStream Stream = new TStringStream(Data);
try
{
IXMLDocument Document = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
Document.SetParseOptions(Document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
((IDOMParseOptions)(Document.GetDOMDocument())).preserveWhiteSpace = true;
Document.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
// The first child of the document element is imported into the tree's owning document, so the new
// node can replace the old element. Observers are then notified of the change.
IDOMNode NewNode = FXMLTableData.NodeElement.GetOwnerDocument().GetDOMDocument().importNode(Document.GetDocumentElement().GetChildNodes().First().GetDOMNode(), true);
FXMLTableData.SetDomNodeElement(NewNode);
FXMLTableData.NotifyNodeModified();
FXMLTableData.UpdateObservers();
}
finally
{
Stream.Free();
}
}
else
{
throw new Exception(Frame.GetExceptionMsg());
}
}

public override bool ShowHelp()
{
THelpSystem.ShowHelp("TableNode");
return true;
}

/// <summary>
/// Each editing command below passes a numeric id to ExecuteCommand, and its Can... counterpart
/// queries the same id through CanExecuteCommand, unless it returns true directly.
/// </summary>
public override void InsertField()
{
Frame.ExecuteCommand(3);
}

public override bool CanInsertField()
{
return Frame.CanExecuteCommand(3);
}

public override void InsertEnumeratField()
{
Frame.ExecuteCommand(4);
}

public override bool CanInsertEnumeratField()
{
return Frame.CanExecuteCommand(4);
}

public override void ModifyField()
{
Frame.ExecuteCommand(10);
}

public override bool CanModifyField()
{
return Frame.CanExecuteCommand(10);
}

public override void ModifyEnumeratField()
{
Frame.ExecuteCommand(11);
}

public override bool CanModifyEnumeratField()
{
return Frame.CanExecuteCommand(11);
}

public override void DeleteField()
{
Frame.ExecuteCommand(13);
}

public override bool CanDeleteField()
{
return Frame.CanExecuteCommand(13);
}

public override void InsertSection()
{
Frame.ExecuteCommand(7);
}

public override bool CanInsertSection()
{
return Frame.CanExecuteCommand(7);
}

public override void ModifySection()
{
Frame.ExecuteCommand(12);
}

public override bool CanModifySection()
{
return Frame.CanExecuteCommand(12);
}

public override void EditNodeSettings()
{
Frame.ExecuteCommand(14);
}

public override bool CanEditNodeSettings()
{
return true;
}

public override void ShowFontDialog()
{
Frame.ExecuteCommand(19);
}

public override bool CanShowFontDialog()
{
return Frame.CanExecuteCommand(19);
}

public override void ShowParagraphDialog()
{
Frame.ExecuteCommand(20);
}

public override bool CanShowParagraphDialog()
{
return Frame.CanExecuteCommand(20);
}

public override void ShowCellDialog()
{
Frame.ExecuteCommand(21);
}

public override bool CanShowCellDialog()
{
return true;
}

public override void ToggleUsePageBreakNode()
{
Frame.ExecuteCommand(16);
}

/// <summary>
/// The checked state passes through a local copy: the incoming value goes to the control, and
/// Checked receives whatever the control sets.
/// </summary>
public override bool CanUsePageBreakNode(ref bool Checked)
{
bool Result = default(bool);
bool Check = Checked;
Result = Frame.CanExecuteCheckedCommand(17, ref Check);
Checked = Check;
return Result;
}

public override void InsertPageNumberField()
{
Frame.ExecuteCommand(8);
}

public override void InsertPicture()
{
Frame.ExecuteCommand(9);
}

public override bool CanInsertPicture()
{
return Frame.CanExecuteCommand(9);
}

public void ToggleUseTableHeader()
{
Frame.ExecuteCommand(15);
}

public bool CanToggleUseTableHeader(ref bool Checked)
{
bool Result = default(bool);
bool Check = Checked;
Result = Frame.CanExecuteCheckedCommand(15, ref Check);
Checked = Check;
return Result;
}

public void AddRow()
{
Frame.ExecuteCommand(0);
}

public bool CanAddRow()
{
return Frame.CanExecuteCommand(0);
}

public void InsertRow()
{
Frame.ExecuteCommand(1);
}

public bool CanInsertRow()
{
return Frame.CanExecuteCommand(1);
}

public void DeleteRow()
{
Frame.ExecuteCommand(2);
}

public bool CanDeleteRow()
{
return Frame.CanExecuteCommand(2);
}

/// <summary>
/// TotalSum chooses between two command ids: 6 when true, 5 when false.
/// </summary>
public void InsertSumField(bool TotalSum)
{
if (TotalSum)
{
Frame.ExecuteCommand(6);
}
else
{
Frame.ExecuteCommand(5);
}
}

public void EditColumnSettings()
{
Frame.ExecuteCommand(18);
}

public void SetStartWithPageBreak(bool Value)
{
Frame.StartWithPageBreak = Value;
}

public bool GetStartWithPageBreak()
{
return Frame.StartWithPageBreak;
}

public void SetTableWidth(int aWidth)
{
Frame.SetTableWidth(aWidth);
}

public void AddTab(int aPos)
{
Frame.AddTab(aPos);
}

public void AddTextInCell(int aRow, int aCol, [In] string aText, [In] string aStyle)
{
Frame.AddTextInCell(aRow, aCol, aText, aStyle);
}

/// <summary>
/// Serializes the paragraph style into a temporary "root" document with the style namespaces
/// declared and passes that XML to the control together with the base style name.
/// </summary>
public void AddTextInCell(int aRow, int aCol, [In] string aText, [In] string aBaseParagraphStyle, TXMLParagraphStyle aStyle)
{
IXMLDocument Document = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
Document.SetParseOptions(Document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
((IDOMParseOptions)(Document.GetDOMDocument())).preserveWhiteSpace = true;
Document.AddChild("root");
TNjXMLStyleManager.SetUsedNameSpaces(Document);
aStyle.WriteXML(Document.GetDocumentElement(), false);
TStringStream Stream = new TStringStream("");
try
{
Document.SaveToStream(Stream);
Frame.AddTextInCell2(aRow, aCol, aText, aBaseParagraphStyle, Stream.DataString);
}
finally
{
Stream.Free();
}
}

public void SetCellStyle(int aRow, int aCol, string aStyle)
{
Frame.SetCellStyle(aRow, aCol, aStyle);
}

/// <summary>
/// Works like the paragraph-style overload: the cell style is serialized to XML under a "root"
/// element and handed to the control as a string.
/// </summary>
public void SetCellStyle(int aRow, int aCol, TXMLCellStyle aStyle)
{
IXMLDocument Document = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
Document.SetParseOptions(Document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
((IDOMParseOptions)(Document.GetDOMDocument())).preserveWhiteSpace = true;
Document.AddChild("root");
TNjXMLStyleManager.SetUsedNameSpaces(Document);
aStyle.WriteXML(Document.GetDocumentElement(), false);
TStringStream Stream = new TStringStream("");
try
{
Document.SaveToStream(Stream);
Frame.SetCellStyle2(aRow, aCol, Stream.DataString);
}
finally
{
Stream.Free();
}
}

public void ClearTable()
{
Frame.ExecuteCommand(22);
}

public int GetColumnCount([DefaultParameterValue(false)] bool aHeader)
{
return Frame.GetColumnCount(aHeader);
}

public double GetColumnWidth(int Index, [DefaultParameterValue(false)] bool aHeader)
{
return Frame.GetColumnWidth(Index, aHeader);
}

public void SetColumnWidth(int Index, double Value, [DefaultParameterValue(false)] bool aHeader)
{
Frame.SetColumnWidth(Index, Value, aHeader);
}

public bool ModifyColumns([DefaultParameterValue(false)] bool aModifyHeader)
{
return Frame.ModifyColumns(aModifyHeader);
}

/// <summary>
/// Holds only one handler. Adding replaces the current handler, and removing clears it only when
/// the given delegate is the one currently stored.
/// </summary>
[Browsable(false)]
public event TAddBookmarkActions OnAddBookmarkActions
{
[MethodImpl(MethodImplOptions.Synchronized)]
add
{
set_OnAddBookmarkActions(value);
}

[MethodImpl(MethodImplOptions.Synchronized)]
remove
{
if (get_OnAddBookmarkActions() == value)
{
set_OnAddBookmarkActions(null);
}
}

}

[MethodImpl(MethodImplOptions.Synchronized)]
public TAddBookmarkActions get_OnAddBookmarkActions()
{
return GetOnAddBookmarkActions();
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnAddBookmarkActions([In] TAddBookmarkActions Value)
{
SetOnAddBookmarkActions(Value);
}
/// <summary>
/// Forces the unit-level class to run its static initializer before this type is used.
/// </summary>
static TXmlTableOCXFrame()
{
RuntimeHelpers.RunClassConstructor(typeof(XmlTableOCXFrameUnit.Units.XmlTableOCXFrameUnit).TypeHandle);
}

/// <summary>
/// Hides the base method so the explicit IDgdNodeFrame implementation below can return the base
/// frame instance.
/// </summary>
protected internal new TFrame GetInstance()
{
return base.GetInstance();
}

TFrame IDgdNodeFrame.GetInstance()
{
return this.GetInstance();
}
}
}

namespace DGDTableNodeUnit{
[Borland.Delphi.TUnitName("DGDTableNodeUnit")]
public partial class TDGDTableNode : TWinControl
{
/// <summary>
/// Created and owned by the constructor; every member of this wrapper delegates to it.
/// </summary>
internal  TXmlTableOCXFrame FFrame = null;
internal bool GetAnythingChanged()
{
return FFrame.AnythingChanged;
}

internal void SetAnythingChanged([In] bool Value)
{
FFrame.AnythingChanged = Value;
}
/// <summary>
/// Creates the frame and its control immediately. The table data is loaded only by Init, and
/// SaveData depends on data that only Init sets, so Init must be called first.
/// </summary>
public TDGDTableNode(Component aOwner) : base(aOwner)
{
FFrame = new TXmlTableOCXFrame(this);
FFrame.InitOCX();
// The wrapper takes the frame's default bounds before the frame is aligned to fill it.
BoundsRect = FFrame.BoundsRect;
FFrame.Parent = this;
FFrame.Align = TAlign.alClient;
FFrame.TabStop = false;
}

public void SaveData()
{
FFrame.SaveData();
}

/// <summary>
/// Forwards to the frame with default table usages, since this wrapper has no usage parameter.
/// </summary>
public void Init(TTreeNodeXMLTableData TableData, TStrings DocumentKinds, TNjXMLStyleManager StyleManager, TNjXMLFieldFormatManager FieldFormatManager, TDGDStream DGDStream)
{
FFrame.Init(TableData, DocumentKinds, StyleManager, FieldFormatManager, DGDStream, default(TXmlTableUsages));
}

[Browsable(false)]
public bool AnythingChanged
{
get
{
return GetAnythingChanged();
}

[param: In]
set
{
SetAnythingChanged(value);
}

}

[Browsable(false)]
public TXmlTableOCXFrame Frame
{
get
{
return FFrame;
}

}

public void Cut()
{
FFrame.Cut();
}

public void Copy()
{
FFrame.Copy();
}

public void Paste()
{
FFrame.Paste();
}

public void InsertField()
{
FFrame.InsertField();
}

public void InsertPageNumberField()
{
FFrame.InsertPageNumberField();
}

public bool CanInsertField()
{
return FFrame.CanInsertField();
}

public void InsertEnumField()
{
FFrame.InsertEnumeratField();
}

public bool CanInsertEnumField()
{
return FFrame.CanInsertEnumeratField();
}

public void ModifyField()
{
FFrame.ModifyField();
}

public bool CanModifyField()
{
return FFrame.CanModifyField();
}

public void ModifyEnumField()
{
FFrame.ModifyEnumeratField();
}

public bool CanModifyEnumField()
{
return FFrame.CanModifyEnumeratField();
}

public void InsertSection()
{
FFrame.InsertSection();
}

public bool CanInsertSection()
{
return FFrame.CanInsertSection();
}

public void ModifySection()
{
FFrame.ModifySection();
}

public bool CanModifySection()
{
return FFrame.CanModifySection();
}

public void InsertSumField(bool TotalSum)
{
FFrame.InsertSumField(TotalSum);
}

public void InsertPicture()
{
FFrame.InsertPicture();
}

public bool CanInsertPicture()
{
return FFrame.CanInsertPicture();
}

public void ShowFontDialog()
{
FFrame.ShowFontDialog();
}

public bool CanShowFontDialog()
{
return FFrame.CanShowFontDialog();
}

public void ShowParagraphDialog()
{
FFrame.ShowParagraphDialog();
}

public bool CanShowParagraphDialog()
{
return FFrame.CanShowParagraphDialog();
}

public void ShowCellDialog()
{
FFrame.ShowCellDialog();
}

public bool CanShowCellDialog()
{
return FFrame.CanShowCellDialog();
}

public void EditColumnSettings()
{
FFrame.EditColumnSettings();
}

[Browsable(true)]
[DefaultValue((short)0)]
public new TAlign Align
{
get
{
return base.Align;
}

set
{
base.Align = value;
}

}

public new TAnchors Anchors
{
get
{
return base.Anchors;
}

set
{
base.Anchors = value;
}

}

public new bool stored_Anchors()
{
return base.stored_Anchors();
}

public new bool Enabled
{
get
{
return base.Enabled;
}

set
{
base.Enabled = value;
}

}

public new bool stored_Enabled()
{
return base.stored_Enabled();
}
/// <summary>
/// Runs the unit-level class's static initializer before this type is used.
/// </summary>
static TDGDTableNode()
{
RuntimeHelpers.RunClassConstructor(typeof(DGDTableNodeUnit.Units.DGDTableNodeUnit).TypeHandle);
}
}
}
