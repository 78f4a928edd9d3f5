// Stand-in for VCL.NET's unit classes (Borland.Vcl.Units.Messages, StdCtrls, ExtCtrls, ComCtrls, Buttons, Grids,
// ImgList, ActnList, CheckLst, AppEvnts, Spin, ToolWin...): the routines and constants callers name, and the
// types that unit initialisers pass to RunClassConstructor.
using System;

namespace Borland.Vcl
{
  public enum TThemedElement { teButton, teClock, teComboBox, teEdit, teExplorerBar, teHeader, teListView, teMenu, tePage, teProgress, teRebar, teScrollBar, teSpin, teStartPanel, teStatus, teTab, teTaskBand, teTaskBar, teToolBar, teToolTip, teTrackBar, teTrayNotify, teTreeview, teWindow }
  public enum TThemedHeader { thHeaderDontCare, thHeaderRoot, thHeaderItemNormal, thHeaderItemHot, thHeaderItemPressed }
  /// <summary>Theme services without themes: ThemesEnabled is false, drawing does nothing.</summary>
  public class TThemeServices
  {
    public bool ThemesAvailable { get { return false; } }
    public bool ThemesEnabled { get { return false; } }
    public IntPtr get_Theme(TThemedElement Element) { return IntPtr.Zero; }
    public void DrawElement(IntPtr DC, object Details, TRect R) { }
    public object GetElementDetails(object Detail) { return Detail; }
    public void DrawText(IntPtr DC, object Details, string S, TRect R, uint Flags, uint Flags2) { }
    public void DrawParentBackground(IntPtr Window, IntPtr Target, object Details, bool OnlyIfTransparent) { }
    public void UpdateThemes() { }
  }
  /// <summary>Delphi's integer width subrange: converts to and from int.</summary>
  public struct TWidth { readonly int V; TWidth(int v) { V = v; } public static implicit operator TWidth(int v) { return new TWidth(v); } public static implicit operator int(TWidth t) { return t.V; } }
  /// <summary>TypInfo's set of type kinds that GetPropInfo may filter by (callers pass the empty set: any kind).</summary>
  [Flags] public enum TTypeKinds { }
}
namespace Borland.Vcl.Messages { internal static class MessagesUnitMarker { } }
namespace Borland.Vcl.Stdctrls { internal static class StdctrlsUnitMarker2 { } }
namespace Borland.Vcl.Extctrls { internal static class ExtctrlsUnitMarker2 { } }
namespace Borland.Vcl.ImgList { internal static class ImgListUnitMarker { } }
namespace Borland.Vcl.Imglist { internal static class ImglistUnitMarker2 { } }
namespace Borland.Vcl.ToolWin { internal static class ToolWinUnitMarker { } }
namespace Borland.Vcl.Toolwin { internal static class ToolwinUnitMarker2 { } }
namespace Borland.Vcl.TabNotBk { internal static class TabNotBkUnitMarker { } }
namespace Borland.Vcl.Themes { internal static class ThemesUnitMarker { } }
namespace Borland.Vcl.AppEvnts { internal static class AppEvntsUnitMarker { } }
namespace Borland.Vcl.Samples { internal static class SamplesUnitMarker { } }

namespace Borland.Vcl.Units
{
  /// <summary>The Messages unit's message numbers.</summary>
  public static class Messages
  {
    public const uint WM_USER = 0x400, WM_SIZE = 5, WM_SETFOCUS = 7, WM_KILLFOCUS = 8, WM_PAINT = 0xF, WM_ERASEBKGND = 0x14, WM_CANCELMODE = 0x1F,
      WM_WINDOWPOSCHANGING = 0x46, WM_DISPLAYCHANGE = 0x7E, WM_GETDLGCODE = 0x87, WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_CHAR = 0x102, WM_COMMAND = 0x111,
      WM_HSCROLL = 0x114, WM_VSCROLL = 0x115, WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202, WM_LBUTTONDBLCLK = 0x203,
      WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205, WM_MOUSEWHEEL = 0x20A, WM_ENTERSIZEMOVE = 0x231, WM_EXITSIZEMOVE = 0x232, WM_CUT = 0x300,
      WM_COPY = 0x301, WM_PASTE = 0x302, WM_UNDO = 0x304, WM_THEMECHANGED = 0x31A, WM_MEASUREITEM = 0x2C, WM_NCLBUTTONUP = 0xA2,
      EM_GETRECT = 0xB2, EM_SETRECTNP = 0xB4, EM_SETMARGINS = 0xD3, CB_SHOWDROPDOWN = 0x14F, CB_SETDROPPEDWIDTH = 0x160,
      _CB_SHOWDROPDOWN = 0x14F, _CB_SETDROPPEDWIDTH = 0x160, CBN_SELENDOK = 9, CBN_SELENDCANCEL = 10,
      CM_BASE = 0xB000, CM_DIALOGKEY = CM_BASE + 6, CM_DIALOGCHAR = CM_BASE + 7, CM_SHOWINGCHANGED = CM_BASE + 11, CM_EXIT = CM_BASE + 19,
      CM_WANTSPECIALKEY = CM_BASE + 14, CM_DRAWFRAME = CM_BASE + 5,
      CN_BASE = 0xBC00, CN_COMMAND = CN_BASE + WM_COMMAND, CN_KEYDOWN = CN_BASE + WM_KEYDOWN, CN_MEASUREITEM = CN_BASE + WM_MEASUREITEM;
    public static TMessage UnwrapMessage(TMessage Msg) { return Msg; }
    public static TMessage UnwrapMessage(object Msg) { return (TMessage)Msg; }
    public static IntPtr SendTextMessage(IntPtr Handle, uint Msg, int WParam, string LParam) { return IntPtr.Zero; }
    public static IntPtr SendTextMessage(IntPtr Handle, uint Msg, IntPtr WParam, string LParam) { return IntPtr.Zero; }
    public static void __NamespaceInitializer__() { }
  }

  public static class StdCtrls { public static void __NamespaceInitializer__() { } }
  public static class SysConst { public static void __NamespaceInitializer__() { } }
  public static class ExtCtrls { public static void __NamespaceInitializer__() { } }
  public static class ComCtrls { }
  public static class Buttons { }
  public static class Grids { }
  public static class ImgList { }
  public static class CheckLst { }
  public static class AppEvnts { }
  public static class Spin { }
  public static class ToolWin { }
  /// <summary>The Themes unit: no theme library, so controls draw classic.</summary>
  public static class Themes
  {
    public static bool ThemeLibraryAvailable = false, ThemeLibraryChecked = true;
    static readonly TThemeServices FThemeServices = new TThemeServices();
    public static TThemeServices ThemeServices() { return FThemeServices; }
  }
  public static class ExtDlgs { }
  public static class ExtActns { }
  public static class TabNotBk { }
  public static class ActnMenus { }
  public static class ActnMan { }
  public static class CategoryButtons { }
  public static class XPActnCtrls { }
  public static class Mask { }
  public static class ComObj { }

  /// <summary>The ActnList unit: action classes registered for the IDE (kept, nothing else).</summary>
  public static class ActnList
  {
    public static void RegisterActions(string CategoryName, TBasicAction.__nfdebea2152116c89e6d8a893[] AClasses, object Resource) { }
  }

  /// <summary>The FileCtrl unit: folder checks on the file system; MinimizeName shortens a path to fit a width.</summary>
  public static class FileCtrl
  {
    public static void __NamespaceInitializer__() { }
    public static bool DirectoryExists(string Name) { return System.IO.Directory.Exists(Name); }
    public static bool ForceDirectories(string Dir) { System.IO.Directory.CreateDirectory(Dir); return System.IO.Directory.Exists(Dir); }
    /// <summary>Replaces leading folders with "..." until the name fits MaxLen pixels on the canvas.</summary>
    public static string MinimizeName(string Filename, TCanvas Canvas, int MaxLen)
    {
      var r = Filename ?? ""; var parts = new System.Collections.Generic.List<string>(r.Split('\\'));
      while (Canvas.TextWidth(r) > MaxLen && parts.Count > 2) { parts.RemoveAt(1); r = parts[0] + "\\...\\" + string.Join("\\", parts.GetRange(1, parts.Count - 1).ToArray()); }
      return r;
    }
  }

  /// <summary>The TypInfo unit's type data: the .NET type itself.</summary>
  public static class TypInfo
  {
    public static Type GetTypeData(Type TypeInfo) { return TypeInfo; }
    /// <summary>The named public property of the instance's class (null when it has none).</summary>
    public static System.Reflection.PropertyInfo GetPropInfo(object Instance, string PropName, object AKinds = null) { return Instance == null ? null : Instance.GetType().GetProperty(PropName) ?? null; }
    /// <summary>Sets an ordinal property (int, bool, enum) or field by name.</summary>
    public static void SetOrdProp(object Instance, string PropName, long Value)
    {
      var t = Instance.GetType(); var p = t.GetProperty(PropName); var f = p == null ? t.GetField(PropName) : null;
      var type = p != null ? p.PropertyType : f.FieldType;
      object v = type == typeof(bool) ? (Value != 0) : type.IsEnum ? Enum.ToObject(type, Value) : Convert.ChangeType(Value, type);
      if (p != null) p.SetValue(Instance, v, null); else f.SetValue(Instance, v);
    }
  }
}
// Namespaces that callers' using directives name for VCL units (the classes stay in Borland.Vcl).
namespace Borland.Delphi.Dialogs { internal static class VclDialogsNsMarker { } }
namespace Borland.Delphi.Printers { internal static class VclPrintersNsMarker { } }
namespace Borland.Delphi.Controls { internal static class VclControlsNsMarker { } }
namespace Borland.Delphi.StdCtrls { internal static class VclStdCtrlsNsMarker { } }
namespace Borland.Delphi.ExtCtrls { internal static class VclExtCtrlsNsMarker { } }
namespace Borland.Delphi.Messages { internal static class VclMessagesNsMarker { } }
namespace Borland.Vcl.Controls.TaskDialog { internal static class VclTaskDialogNsMarker { } }
namespace Borland.Vcl.FilCtrl { internal static class VclFilCtrlNsMarker { } }
namespace Borland.Vcl.Design.VCLDesignEditors { internal static class VclDesignEditorsNsMarker { } }
namespace Borland.Vcl.Design.MultilineStrEditor { internal static class VclMultilineStrEditorNsMarker { } }
namespace Borland.Vcl.Design.ColnEdit { internal static class VclColnEditNsMarker { } }
namespace Borland.Vcl.Units
{
  /// <summary>The Consts unit (VCL resource strings) as unit initialisers name it.</summary>
  public static class Consts { }
}
