// Stand-in for VCL.NET's Menus and ActnList units (Borland.Vcl.Menus, Borland.Vcl.ActnList): TMenuItem,
// TMainMenu, TPopupMenu, TBasicAction, TAction, TActionList. Plain: menus keep their items and run their
// OnClick through Click(); nothing pops up. TAction.Execute runs OnExecute.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl.Menus { internal static class MenusUnitMarker { } }
namespace Borland.Vcl.ActnList { internal static class ActnListUnitMarker { } }

namespace Borland.Vcl
{
  public enum TPopupAlignment { paLeft, paRight, paCenter }
  public delegate void TActionEvent(TBasicAction Action, ref bool Handled);
  public delegate void THintEvent(ref string HintStr, ref bool CanShow);
  public enum THelpType { htKeyword, htContext }
  public class TShortCutList : TStringList { }
  /// <summary>A shortcut (key and shift flags in one word, as Menus.ShortCut/TextToShortCut give it).</summary>
  public struct TShortCut { public ushort Value; public static implicit operator TShortCut(ushort v) => new TShortCut { Value = v }; public static implicit operator ushort(TShortCut s) => s.Value; }
  public delegate void TMenuChangeEvent(object Sender, TMenuItem Source, bool Rebuild);

  public class TMenuItem : TComponent
  {
    readonly List<TMenuItem> FItems = new List<TMenuItem>();
    public TMenuItem(Component AOwner) : base(AOwner) { }
    public string Caption = "", Hint = "";
    public bool Visible = true, Enabled = true, Checked, RadioItem, AutoCheck, Default;
    public int ImageIndex = -1, GroupIndex, HelpContext; public ushort ShortCut;
    public TMenuItem Parent;
    public TBasicAction Action;
    public TNotifyEvent OnClick { get; set; }
    public int Count { get { return FItems.Count; } }
    public TMenuItem get_Items(int Index) { return FItems[Index]; }
    public TMenuItem this[int Index] { get { return FItems[Index]; } }
    public TMenuItem[] Items { get { return FItems.ToArray(); } }
    public int MenuIndex { get { return Parent == null ? -1 : Parent.FItems.IndexOf(this); } }
    public void Add(TMenuItem Item) { Insert(FItems.Count, Item); }
    public void Add(TMenuItem[] AItems) { foreach (var i in AItems) Add(i); }
    public void Insert(int Index, TMenuItem Item) { if (Item.Parent != null) Item.Parent.Remove(Item); FItems.Insert(Index, Item); Item.Parent = this; }
    public void Remove(TMenuItem Item) { if (FItems.Remove(Item)) Item.Parent = null; }
    public void Delete(int Index) { FItems[Index].Parent = null; FItems.RemoveAt(Index); }
    public void Clear() { foreach (var i in FItems.ToArray()) { Remove(i); i.Destroy(); } }
    public int IndexOf(TMenuItem Item) { return FItems.IndexOf(Item); }
    public TMenuItem Find(string ACaption) { return FItems.Find(i => string.Equals(i.Caption.Replace("&", ""), ACaption.Replace("&", ""), StringComparison.OrdinalIgnoreCase)); }
    /// <summary>Runs the item as choosing it does: AutoCheck toggles Checked, then OnClick or the action.</summary>
    public virtual void Click()
    {
      if (AutoCheck) Checked = !Checked;
      if (OnClick != null) OnClick(this); else if (Action != null) Action.Execute();
    }
  }

  public class TMenu : TComponent
  {
    public TMenu(Component AOwner) : base(AOwner) { Items = new TMenuItem(this); }
    public readonly TMenuItem Items;
    public TImageList Images;
    public bool AutoHotkeys = true, OwnerDraw;
    public TMenuChangeEvent OnChange { get; set; }
  }

  public class TMainMenu : TMenu { public TMainMenu(Component AOwner) : base(AOwner) { } }

  public class TPopupMenu : TMenu
  {
    public TPopupMenu(Component AOwner) : base(AOwner) { }
    public bool AutoPopup = true; public TPopupAlignment Alignment;
    public Component PopupComponent;
    public TPoint PopupPoint;
    public TNotifyEvent OnPopup { get; set; }
    /// <summary>Runs OnPopup; the menu itself is not shown.</summary>
    public virtual void Popup(int X, int Y) { PopupPoint = new TPoint(X, Y); if (OnPopup != null) OnPopup(this); }
  }

  public class TBasicAction : TComponent
  {
    public new class __nfdebea2152116c89e6d8a893 : TControl.__n4ca8c4fc9c8d6b046098b255
    {
      public static new __nfdebea2152116c89e6d8a893 __nb235c1e93c71e7796b98d39c = new __nfdebea2152116c89e6d8a893();
      public __nfdebea2152116c89e6d8a893() { FInstanceTypeHandle = typeof(TBasicAction).TypeHandle; }
    }
    /// <summary>The action class reference as ActnList.RegisterActions callers name it.</summary>
    public new class MetaClass : __nfdebea2152116c89e6d8a893 { }
    public TBasicAction(Component AOwner) : base(AOwner) { }
    public TNotifyEvent OnExecute { get; set; }
    public TNotifyEvent OnUpdate { get; set; }
    public Component ActionComponent;
    /// <summary>Runs OnExecute; false when there is none.</summary>
    public virtual bool Execute() { if (OnExecute == null) return false; OnExecute(this); return true; }
    public virtual bool Update() { if (OnUpdate == null) return false; OnUpdate(this); return true; }
  }

  public class TContainedAction : TBasicAction
  {
    public TContainedAction(Component AOwner) : base(AOwner) { }
    public string Category = "";
    TCustomActionList FActionList;
    public TCustomActionList ActionList { get { return FActionList; } set { if (FActionList != null) FActionList.FActions.Remove(this); FActionList = value; if (value != null) value.FActions.Add(this); } }
    public int Index { get { return FActionList == null ? -1 : FActionList.FActions.IndexOf(this); } }
    public override bool Execute() { bool handled = false; if (FActionList != null && FActionList.OnExecute != null) FActionList.OnExecute(this, ref handled); return handled || base.Execute(); }
  }

  public class TCustomAction : TContainedAction
  {
    public TCustomAction(Component AOwner) : base(AOwner) { }
    public string Caption = "", Hint = "";
    public bool Enabled = true, Visible = true, Checked, AutoCheck, DisableIfNoHandler = true;
    public int ImageIndex = -1, GroupIndex, HelpContext; public ushort ShortCut;
    public string HelpKeyword = ""; public THelpType HelpType = THelpType.htContext;
    public TShortCutList SecondaryShortCuts = new TShortCutList();
    public bool stored_SecondaryShortCuts() { return SecondaryShortCuts.Count > 0; }
    public THintEvent OnHint { get; set; }
    /// <summary>As VCL's: the action's Update first (its OnUpdate), then OnExecute only when that leaves it enabled.</summary>
    public override bool Execute() { Update(); if (!Enabled) return false; if (AutoCheck) Checked = !Checked; return base.Execute(); }
  }

  public class TAction : TCustomAction { public TAction(Component AOwner) : base(AOwner) { } }

  public class TCustomActionList : TComponent
  {
    internal readonly List<TContainedAction> FActions = new List<TContainedAction>();
    public TCustomActionList(Component AOwner) : base(AOwner) { }
    public TImageList Images;
    public bool State = true;
    public int ActionCount { get { return FActions.Count; } }
    public TContainedAction get_Actions(int Index) { return FActions[Index]; }
    public TActionEvent OnExecute;
    public TActionEvent OnUpdate;
  }

  public class TActionList : TCustomActionList { public TActionList(Component AOwner) : base(AOwner) { } }
  // ActnMan / ActnMenus / XPActnCtrls: the action bars and the XP-style popup menu (plain: nothing pops up).
  public partial class TCustomActionBar : TWinControl { public TCustomActionBar(Component AOwner) : base(AOwner) { } public TPoint ClientOrigin { get { return ClientToScreen(new TPoint(0, 0)); } } }
  public class TCustomActionControl : TGraphicControl { public TCustomActionControl(Component AOwner) : base(AOwner) { } }
  public class TActionManager : TCustomActionList { public TActionManager(Component AOwner) : base(AOwner) { } }
  // the main menu bar of an action manager; its action controls (one per menu item) are made when first asked for
  public class TActionMainMenuBar : TCustomActionBar { public TActionMainMenuBar(Component AOwner) : base(AOwner) { } }
  public partial class TCustomActionBar { System.Collections.Generic.List<TCustomActionControl> FActionControls = new System.Collections.Generic.List<TCustomActionControl>();
    public TCustomActionControl get_ActionControls(int Index) { while (FActionControls.Count <= Index) FActionControls.Add(new TCustomActionControl(this)); return FActionControls[Index]; } }
  public class TXPStylePopupMenu : TCustomActionBar
  {
    public TXPStylePopupMenu(Component AOwner) : base(AOwner) { }
    public virtual void WMKeyDown(ref TWMKey Message) { }
    protected internal virtual void PositionPopup(TCustomActionBar AnOwner, TCustomActionControl ParentItem) { }
  }
}

namespace Borland.Vcl.Units
{
  /// <summary>The Menus unit's routines.</summary>
  public static class Menus
  {
    /// <summary>The hot key of a caption: the character after a single '&amp;' ("&amp;&amp;" is a plain ampersand), else "".</summary>
    public static string GetHotkey(string Text) { var s = Text ?? ""; for (int i = 0; i < s.Length - 1; i++) { if (s[i] != '&') continue; if (s[i + 1] != '&') return s[i + 1].ToString(); i++; } return ""; }
    public static void __NamespaceInitializer__() { }
    public static ushort ShortCut(ushort Key, TShiftState Shift)
    {
      int r = Key & 0xFF;
      if ((Shift & TShiftState.ssShift) != 0) r |= 0x2000;
      if ((Shift & TShiftState.ssCtrl) != 0) r |= 0x4000;
      if ((Shift & TShiftState.ssAlt) != 0) r |= 0x8000;
      return (ushort)r;
    }
    public static string StripHotkey(string Text) { return (Text ?? "").Replace("&&", "\0").Replace("&", "").Replace("\0", "&"); }
    public static TMenuItem NewItem(string ACaption, ushort AShortCut, bool AChecked, bool AEnabled, TNotifyEvent AOnClick, int hCtx, string AName)
    { var m = new TMenuItem(null) { Caption = ACaption, ShortCut = AShortCut, Checked = AChecked, Enabled = AEnabled, HelpContext = hCtx }; m.OnClick = AOnClick; m.Name = AName; return m; }
    public static ushort TextToShortCut(string Text)
    {
      var parts = (Text ?? "").Split('+'); TShiftState sh = 0; ushort key = 0;
      foreach (var p in parts) { var t = p.Trim(); if (t == "Ctrl") sh |= TShiftState.ssCtrl; else if (t == "Shift") sh |= TShiftState.ssShift; else if (t == "Alt") sh |= TShiftState.ssAlt; else if (t.Length == 1) key = char.ToUpperInvariant(t[0]); else if (t.Length > 1 && t[0] == 'F') { int n; if (int.TryParse(t.Substring(1), out n)) key = (ushort)(111 + n); } }
      return key == 0 ? (ushort)0 : ShortCut(key, sh);
    }
    public static TMenuItem NewLine() { return new TMenuItem(null) { Caption = "-" }; }
  }
}
