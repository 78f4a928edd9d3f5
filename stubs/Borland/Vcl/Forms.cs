// Stand-in for VCL.NET's Forms unit (Borland.Vcl.Forms): TCustomForm, TForm, TCustomFrame, TFrame,
// TScrollingWinControl, TScrollBox, TApplication, TScreen, TMouse. Plain: nothing is shown. The .dfm layouts
// are not in the repository, so a form or frame creates each public control field its class declares
// (owner and parent the form, named as the field) and binds the handlers that follow the IDE's naming
// (OKButtonClick -> OKButton.OnClick, FormCreate -> OnCreate); a .dfm text the product ships (resource "TClass.dfm") gives
// the properties it holds (a list value: the data a control defines itself, read through its DefineProperties). ShowModal returns the ModalResult that
// code set (or the test hook's work set), else mrCancel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;

namespace Borland.Vcl.Forms { internal static class FormsUnitMarker { } }
namespace Borland.Delphi.Forms { internal static class VclFormsUnitMarker { } }

namespace Borland.Vcl
{
  /// <summary>A scroll bar increment (whole pixels).</summary>
  public struct TScrollBarInc { int FValue; public static explicit operator TScrollBarInc(double d) { return new TScrollBarInc { FValue = (int)d }; } public static implicit operator int(TScrollBarInc i) { return i.FValue; } }
  public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter, poDesktopCenter, poMainFormCenter, poOwnerFormCenter }
  public enum TWindowState { wsNormal, wsMinimized, wsMaximized }
  public enum TFormStyle { fsNormal, fsMDIChild, fsMDIForm, fsStayOnTop }
  public enum TCloseAction { caNone, caHide, caFree, caMinimize }
  [Flags] public enum TBorderIcons { None = 0, biSystemMenu = 1, biMinimize = 2, biMaximize = 4, biHelp = 8 }
  public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
  public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);
  public delegate void TIdleEvent(object Sender, ref bool Done);
  public delegate void TMessageEvent(ref tagMSG Msg, ref bool Handled);
  public delegate void TExceptionEvent(object Sender, Exception E);

  /// <summary>A control field's layout (name and bounds) as the .dfm gave it; applied when the form creates the field.</summary>
  [AttributeUsage(AttributeTargets.Field)]
  public sealed class TFormControlAttribute : Attribute
  {
    public readonly string Name; public readonly int Left, Top, Width, Height;
    public TFormControlAttribute(string AName, int ALeft, int ATop, int AWidth, int AHeight) { Name = AName; Left = ALeft; Top = ATop; Width = AWidth; Height = AHeight; }
  }

  public class TControlScrollBar : TPersistent
  {
    public int Position, Range, Increment = 8, Size, Margin; public bool Visible = true, Tracking, Smooth;
    public int ScrollPos { get { return Position; } }
  }

  public class TScrollingWinControl : TWinControl
  {
    public TScrollingWinControl(Component AOwner) : base(AOwner) { }
    public readonly TControlScrollBar HorzScrollBar = new TControlScrollBar(), VertScrollBar = new TControlScrollBar();
    public bool AutoScroll = true;
    public void ScrollInView(TControl AControl) { }
    public override void Destroy() { base.Destroy(); }

    /// <summary>Creates the public component fields that a form or frame class declares (its .dfm's
    /// components) and binds the handlers named after them, as loading the .dfm would.</summary>
    internal void CreateDeclaredComponents(string selfPrefix)
    {
      var made = new List<TComponent>();
      for (var t = GetType(); t != null && t.Assembly != typeof(TControl).Assembly; t = t.BaseType)
        foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
          var ft = f.FieldType;
          // non-VCL components the .dfm holds too (model managers and the like: a Component with an owner constructor), named
          // as the field, as the .dfm names them (a view's ModelManager = ModelManager)
          if (!typeof(TComponent).IsAssignableFrom(ft) && typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && f.GetValue(this) == null && ft.GetConstructor(new[] { typeof(Component) }) is ConstructorInfo owned)
          { var o = (Component)owned.Invoke(new object[] { this }); TComponentHelper.ChangeName(o, f.Name); f.SetValue(this, o); continue; }
          if (!typeof(TComponent).IsAssignableFrom(ft) || ft.IsAbstract || typeof(TCustomForm).IsAssignableFrom(ft) || f.GetValue(this) != null) continue;
          var ctor = ft.GetConstructor(new[] { typeof(Component) });
          if (ctor == null) continue;
          var c = (TComponent)ctor.Invoke(new object[] { this });
          c.Name = f.Name;
          if (c is TControl ctl)
          {
            ctl.Parent = this;
            var at = (TFormControlAttribute)Attribute.GetCustomAttribute(f, typeof(TFormControlAttribute));
            if (at != null) ctl.SetBounds(at.Left, at.Top, at.Width, at.Height);
          }
          f.SetValue(this, c); made.Add(c);
        }
      ReadDfm(made);
      foreach (var c in made) BindHandlers(c, c.Name);
      BindHandlers(this, selfPrefix);
      foreach (var c in made) c.Loaded();
    }

    /// <summary>Reads what the class's .dfm text holds (a resource named "TClassName.dfm", where the product has one) as VCL's
    /// reader does: an object inside another control is its child; each object's properties by name (strings, numbers, True/False, enum names and sets; an event names the form's handler,
    /// a component property the form's component of that name;
    /// a dotted name reaches a property's own property), list values (below), string lists (<c>Items.Strings = ('a' 'b')</c>) and collections
    /// (<c>Columns = &lt; item ... end &gt;</c>: each item added to the collection, then given its properties).</summary>
    void ReadDfm(List<TComponent> made)
    {
      var st = GetType().Assembly.GetManifestResourceStream(GetType().Name + ".dfm");
      if (st == null) return;
      foreach (var c in made) TComponentHelper.Loading(c); // until Loaded
      var objects = new Stack<object>(); TStrings strings = null;
      using (var r = new System.IO.StreamReader(st))
        for (string l; (l = r.ReadLine()) != null;)
        {
          l = l.Trim(); int eq = l.IndexOf(" = ");
          if (strings != null)
          {
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(l, "'((?:[^']|'')*)'")) strings.Add(m.Groups[1].Value.Replace("''", "'"));
            if (l.EndsWith(")")) strings = null;
          }
          else if (l.StartsWith("object ") || l.StartsWith("inherited "))
          {
            object o = objects.Count == 0 ? this : (object)TComponentHelper.FindComponent(this, l.Substring(l.IndexOf(' ') + 1).Split(':')[0].Trim());
            if (o is TControl ctl && objects.Count > 1 && objects.Peek() is TWinControl container) ctl.Parent = container; // an object inside another is its child (a page control's tab sheets)
            objects.Push(o);
          }
          else if (l == "item") { var items = objects.Peek(); objects.Push(items?.GetType().GetMethod("Add", Type.EmptyTypes).Invoke(items, null)); }
          else if (l == "end") objects.Pop();
          else if (l == "end>") { objects.Pop(); objects.Pop(); }
          else if (eq > 0 && objects.Count > 0)
          {
            // what an object the class does not declare holds is read past
            object target = objects.Peek(); string name = l.Substring(0, eq), v = l.Substring(eq + 3);
            if (v == "(" && !name.EndsWith(".Strings")) { ReadDfmList(target, name, r); continue; }
            if (name.EndsWith(".Strings")) name = name.Substring(0, name.Length - 8);
            for (int dot; target != null && (dot = name.IndexOf('.')) > 0; name = name.Substring(dot + 1)) target = DfmProperty(target, name.Substring(0, dot));
            if (v == "(") strings = (target == null ? null : (TStrings)DfmProperty(target, name)) ?? new TStringList();
            else if (v == "<") objects.Push(target == null ? null : DfmProperty(target, name));
            else if (v != "<>" && target != null) SetDfmProperty(target, name, v);
          }
        }
    }

    static object DfmProperty(object c, string name)
    {
      var p = c.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
      return p != null ? p.GetValue(c, null) : c.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance).GetValue(c);
    }

    /// <summary>A list value "( item ... item)": the data of a property the object defines itself (DefineProperties), read back
    /// through its reader procedure as VCL's reader does (strings, integers, True/False).</summary>
    void ReadDfmList(object c, string name, System.IO.StreamReader r)
    {
      var data = new System.IO.MemoryStream(); var w = new TWriter(data, 4096);
      w.WriteString(name); w.WriteListBegin();
      for (string l; (l = r.ReadLine()?.Trim()) != null;)
      {
        bool last = l.EndsWith(")"); string v = last ? l.Substring(0, l.Length - 1) : l;
        if (v.StartsWith("'")) w.WriteString(v.Substring(1, v.Length - 2).Replace("''", "'"));
        else if (v == "True" || v == "False") w.WriteBoolean(v == "True");
        else if (v != "") w.WriteInteger(int.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
        if (last) break;
      }
      w.WriteListEnd(); data.Position = 0;
      if (c != null) ComponentStreaming.DefineProperties(c, new TReader(data, 4096));
    }

    void SetDfmProperty(object c, string name, string v)
    {
      PropertyInfo p = null; FieldInfo f = null; const BindingFlags own = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
      for (var ty = c.GetType(); ty != null && p == null && f == null; ty = ty.BaseType) { p = ty.GetProperty(name, own); f = p == null ? ty.GetField(name, own) : null; }
      var t = p != null ? p.PropertyType : f?.FieldType;
      // an event the class declares as a .NET event (a view's OnUpdated) names the form's handler too
      if (t == null && c.GetType().GetEvent(name) is EventInfo e) { e.AddEventHandler(c, Delegate.CreateDelegate(e.EventHandlerType, this, v)); return; }
      if (t == null) return;
      object val = v.StartsWith("'") ? v.Substring(1, v.Length - 2).Replace("''", "'")
        : typeof(Delegate).IsAssignableFrom(t) ? Delegate.CreateDelegate(t, this, v)
        : typeof(Component).IsAssignableFrom(t) ? TComponentHelper.FindComponent(this, v) // a component of the form (Action = OkAction)
        : t == typeof(bool) ? v == "True" : t.IsEnum ? Enum.Parse(t, v.TrimStart('[').TrimEnd(']')) // a set ([eoA, eoB]) of a flags enum
        : t.GetField(v, BindingFlags.Public | BindingFlags.Static) is FieldInfo named && named.FieldType == t ? named.GetValue(null) // a record's named values (mrOk)
        : Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
      if (p != null) p.SetValue(c, val, null); else f.SetValue(c, val);
    }

    void BindHandlers(object target, string prefix)
    {
      foreach (var p in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
      {
        if (!p.Name.StartsWith("On") || !typeof(Delegate).IsAssignableFrom(p.PropertyType) || !p.CanWrite || p.GetValue(target, null) != null) continue;
        var name = prefix + p.Name.Substring(2);
        foreach (var m in GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
          if (m.Name != name) continue;
          var d = Delegate.CreateDelegate(p.PropertyType, this, m, false);
          if (d != null) { p.SetValue(target, d, null); break; }
        }
      }
    }
  }

  public class TScrollBox : TScrollingWinControl
  {
    public static readonly Borland.Delphi.__na21253d601aa31a4612b438b RttiInfo = new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TScrollBox));
    public new class __n94a25b5193f8c31ce6b2fe1f : TWinControl.__n5ba6374a88a2a02f3be7817a
    {
      public static new __n94a25b5193f8c31ce6b2fe1f __nb235c1e93c71e7796b98d39c = new __n94a25b5193f8c31ce6b2fe1f();
      public __n94a25b5193f8c31ce6b2fe1f() { FInstanceTypeHandle = typeof(TScrollBox).TypeHandle; }
    }
    public TScrollBox(Component AOwner) : base(AOwner) { }
    public TBorderStyle BorderStyle = TBorderStyle.bsSingle;
  }

  public class TCustomForm : TScrollingWinControl
  {
    public IDesignerNotify Designer;
    public enum __n0be0df517a220723ab663310 { None = 0, Uninitialized = 0, CreateNew = 1, bafNone = 0, coDefault = 0, poDesigned = 0, __n1f8692cd4bc094632cd81599 = 2, WindowDefaultPosition = 0, ctNew = 0, cnoNormal = 0 }
    public enum __FormCreateMode { None = 0, CreateNew = 1 }
    /// <summary>The show mode of the CreateNew constructor (068 names it).</summary>
    public enum TFormShowMode { Default = 0 }
    public new class __n26bf162959209fe75a5608a7 : TWinControl.__n5ba6374a88a2a02f3be7817a
    {
      public static new __n26bf162959209fe75a5608a7 __nb235c1e93c71e7796b98d39c = new __n26bf162959209fe75a5608a7();
      public __n26bf162959209fe75a5608a7() { FInstanceTypeHandle = typeof(TCustomForm).TypeHandle; }
      public virtual object __n031d950c2947446590b0e203(Component AOwner, int Dummy = 0, __n0be0df517a220723ab663310 CreateMode = 0) { return CreateInstanceWithOptions(AOwner, Dummy, CreateMode); }
      public virtual object CreateInstance(Component AOwner, int Dummy, __n0be0df517a220723ab663310 CreateMode) { return CreateInstanceWithOptions(AOwner, Dummy, CreateMode); }
      public virtual object CreateInstanceWithOptions(Component AOwner, int Dummy = 0, __n0be0df517a220723ab663310 CreateMode = 0)
      { return Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), AOwner, Dummy, CreateMode); }
    }

    /// <summary>Runs while ShowModal "shows" the form: a test fills the fields and clicks a button here.</summary>
    public static Action<TCustomForm> ShowModalHook;

    TModalResult FModalResult; TWinControl FActiveControl; bool FModal;
    public TCustomForm(Component AOwner) : base(AOwner) { Visible = false; CreateDeclaredComponents("Form"); DoCreate(); }
    /// <summary>CreateNew: a form without its .dfm components.</summary>
    public TCustomForm(Component AOwner, int Dummy, __n0be0df517a220723ab663310 CreateMode = 0) : base(AOwner) { Visible = false; }
    /// <summary>The marker type of the CreateNew constructors that class-reference halves call.</summary>
    public struct __CreateNewMarker { }
    public TCustomForm(Component AOwner, int Dummy, __CreateNewMarker Marker) : this(AOwner, Dummy, (__n0be0df517a220723ab663310)0) { }
    /// <summary>The create mode as forms name it in their CreateNew constructors (TCustomForm.TCreateMode).</summary>
    public enum TCreateMode { cmNormal = 0 }
    public TCustomForm(Component AOwner, int Dummy, TCreateMode CreateMode) : this(AOwner, Dummy, (__n0be0df517a220723ab663310)CreateMode) { }
    /// <summary>The CreateNew option as 018's company search form names it.</summary>
    public enum TAutoFreeFlag { afDontCare = 0 }
    public TCustomForm(Component AOwner, int Dummy, TAutoFreeFlag e) : this(AOwner, Dummy, (__n0be0df517a220723ab663310)e) { }
    public TCustomForm(Component AOwner, int Dummy, __FormCreateMode CreateMode) : this(AOwner, Dummy, (__n0be0df517a220723ab663310)CreateMode) { }
    /// <summary>The CreateNew option as 048's forms name it.</summary>
    public enum CreateNewOptions { None = 0 }

    public TModalResult ModalResult { get { return FModalResult; } set { FModalResult = value; } }
    public TWinControl ActiveControl
    {
      get { return FActiveControl; }
      set { if (FActiveControl == value) return; var old = FActiveControl; FActiveControl = value; if (old != null) old.DoExit(); if (value != null) value.DoEnter(); }
    }
    public TControl ActiveControlAsControl { get { return FActiveControl; } }
    public TPosition Position; public TWindowState WindowState; public TFormStyle FormStyle;
    public TFormBorderStyle BorderStyle = TFormBorderStyle.bsSizeable;
    public TBorderIcons BorderIcons = TBorderIcons.biSystemMenu | TBorderIcons.biMinimize | TBorderIcons.biMaximize;
    public bool KeyPreview, Scaled = true, AutoScroll2, AlphaBlend;
    public int PixelsPerInch = 96, AlphaBlendValue = 255;
    public TMainMenu Menu; public TIcon Icon = new TIcon();
    public string HelpFile = "";
    TCanvas FCanvas; public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }
    public bool Active { get { return Screen.ActiveForm == this; } }
    public bool Modal { get { return FModal; } }
    public TNotifyEvent OnCreate { get; set; }
    public TNotifyEvent OnDestroy { get; set; }
    public TNotifyEvent OnShow { get; set; }
    public TNotifyEvent OnHide { get; set; }
    public TNotifyEvent OnActivate { get; set; }
    public TNotifyEvent OnDeactivate { get; set; }
    public TNotifyEvent OnPaint { get; set; }
    public TCloseEvent OnClose { get; set; }
    public TCloseQueryEvent OnCloseQuery { get; set; }

    protected internal virtual void DoCreate() { if (OnCreate != null) OnCreate(this); }
    protected internal virtual void DoDestroy() { if (OnDestroy != null) OnDestroy(this); }
    protected internal virtual void DoShow() { if (OnShow != null) OnShow(this); }
    protected internal virtual void DoHide() { if (OnHide != null) OnHide(this); }
    protected internal virtual void DoClose(ref TCloseAction Action) { if (OnClose != null) OnClose(this, ref Action); }
    protected internal virtual void Activate() { if (OnActivate != null) OnActivate(this); }
    protected internal virtual void Deactivate() { if (OnDeactivate != null) OnDeactivate(this); }
    public virtual bool CloseQuery() { bool can = true; if (OnCloseQuery != null) OnCloseQuery(this, ref can); return can; }

    protected internal override void VisibleChanged()
    {
      if (Visible) { Screen.AddForm(this); DoShow(); Activate(); }
      else { DoHide(); Screen.RemoveForm(this); }
    }

    /// <summary>Shows the form modally: OnShow, the test hook, then the modal result that code set
    /// (mrCancel when none); OnCloseQuery/OnClose run as the form closes.</summary>
    public virtual int ShowModal()
    {
      FModalResult = TModalResult.mrNone; FModal = true;
      Application.ModalLevel++;
      try
      {
        Visible = true;
        if (ShowModalHook != null) ShowModalHook(this);
        if (FModalResult == TModalResult.mrNone) FModalResult = TModalResult.mrCancel;
        if (!CloseQuery()) FModalResult = TModalResult.mrCancel;
        var action = TCloseAction.caHide; DoClose(ref action);
        Visible = false;
      }
      finally { FModal = false; Application.ModalLevel--; }
      return (int)FModalResult;
    }

    /// <summary>Closes the form: OnCloseQuery may refuse, OnClose decides hide or free.</summary>
    public void Close()
    {
      if (FModal) { if (FModalResult == TModalResult.mrNone) FModalResult = TModalResult.mrCancel; return; }
      if (!CloseQuery()) return;
      var action = FormStyle == TFormStyle.fsMDIChild ? TCloseAction.caMinimize : TCloseAction.caHide;
      DoClose(ref action);
      if (action == TCloseAction.caHide) Hide();
      else if (action == TCloseAction.caFree) Release();
    }
    public void Release() { Destroy(); }
    public void SetFocusedControl(TWinControl Control) { ActiveControl = Control; }
    public bool SetFocusedControlResult(TWinControl Control) { ActiveControl = Control; return true; }
    public void FocusControl(TWinControl Control) { ActiveControl = Control; }
    public void SelectNext(TWinControl CurControl, bool GoForward, bool CheckTabStop) { }
    public void BringToFrontForm() { }
    public void MakeFullyVisible() { }
    public void Print() { }
    public override void Destroy() { DoDestroy(); Screen.RemoveForm(this); base.Destroy(); }
  }

  public class TForm : TCustomForm
  {
    /// <summary>Class reference of TForm as the forms' metaclass halves derive theirs (Meta, with Create/CreateNew).</summary>
    public class Meta : __n5b1e0a34e8ae09a62a0eb5a3
    {
      public Meta() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }
      public virtual object Create(Component AOwner) => Activator.CreateInstance(InstanceType, AOwner);
      public virtual object CreateNew(Component AOwner, int Dummy, TCustomForm.TCreateMode aCreateMode) => Activator.CreateInstance(InstanceType, AOwner, Dummy, aCreateMode);
    }
    /// <summary>Class reference of TForm in the form some units name (__ClassType, with CreateNew).</summary>
    public class __ClassType : TClass
    {
      public static new TClass __Instance = new __ClassType();
      public __ClassType() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }
      public virtual object CreateNew(Component AOwner, int Dummy = 0, TCustomForm.TFormShowMode AFormShowMode = 0) => Activator.CreateInstance(InstanceType, AOwner, Dummy, AFormShowMode);
    }
    public new class __n5b1e0a34e8ae09a62a0eb5a3 : TCustomForm.__n26bf162959209fe75a5608a7
    {
      public static new __n5b1e0a34e8ae09a62a0eb5a3 __nb235c1e93c71e7796b98d39c = new __n5b1e0a34e8ae09a62a0eb5a3();
      public __n5b1e0a34e8ae09a62a0eb5a3() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }
    }
    /// <summary>TForm's class reference as some decompiled halves name it (_Class, with Instance, Create and CreateNew).</summary>
    /// <summary>Class reference of TForm in the form 001's dialogs name (_Class): Create and CreateNew by class reference.</summary>
    public class _Class : __n5b1e0a34e8ae09a62a0eb5a3
    {
      public static _Class Instance = new _Class();
      public virtual object Create(Component AOwner) => Activator.CreateInstance(InstanceType, AOwner);
      public virtual object CreateNew(Component AOwner, int Dummy = 0, __n0be0df517a220723ab663310 a = 0) => Activator.CreateInstance(InstanceType, AOwner, Dummy, a);
    }
    public TForm(Component AOwner) : base(AOwner) { }
    public TForm() : this(null) { }
    public TForm(Component AOwner, int Dummy, __n0be0df517a220723ab663310 CreateMode = 0) : base(AOwner, Dummy, CreateMode) { }
    public TForm(Component AOwner, int Dummy, TCreateMode CreateMode) : base(AOwner, Dummy, CreateMode) { }
    public TForm(Component AOwner, int Dummy, TAutoFreeFlag e) : base(AOwner, Dummy, e) { }
    public TForm(Component AOwner, int Dummy, __FormCreateMode CreateMode) : base(AOwner, Dummy, CreateMode) { }
    public TForm(Component AOwner, int Dummy, TFormStyle FormStyle) : base(AOwner, Dummy, (__n0be0df517a220723ab663310)0) { this.FormStyle = FormStyle; }
    public TForm(Component AOwner, int Dummy, __CreateNewMarker Marker) : base(AOwner, Dummy, Marker) { }
    public TForm(Component AOwner, int Dummy, CreateNewOptions o) : base(AOwner, Dummy, (__n0be0df517a220723ab663310)o) { }
    public TForm(Component AOwner, int Dummy, TBorderStyle b) : base(AOwner, Dummy, (__n0be0df517a220723ab663310)0) { }
    /// <summary>The class reference under the name class-reference halves derive from: creates the form (or a new one).</summary>
    public new class __Fields : TWinControl.__Fields
    {
      public static new __Fields __Instance = new __Fields(typeof(TForm));
      public __Fields() { } protected __Fields(Type t) : base(t) { }
      public virtual object __Create(Component AOwner, int Dummy = 0, __CreateNewMarker Dummy1 = default(__CreateNewMarker)) => Activator.CreateInstance(InstanceType, AOwner, Dummy, Dummy1);
    }
  }

  public class TCustomFrame : TScrollingWinControl
  {
    public new class __nff18e4c0f1c56ea513fc06a7 : TWinControl.__n5ba6374a88a2a02f3be7817a
    {
      public static new __nff18e4c0f1c56ea513fc06a7 __nb235c1e93c71e7796b98d39c = new __nff18e4c0f1c56ea513fc06a7();
      public __nff18e4c0f1c56ea513fc06a7() { FInstanceTypeHandle = typeof(TCustomFrame).TypeHandle; }
    }
    public TCustomFrame(Component AOwner) : base(AOwner) { CreateDeclaredComponents("Frame"); }
  }

  public class TFrame : TCustomFrame
  {
    /// <summary>The class reference under the name class-reference halves derive from.</summary>
    public new class __Fields : TWinControl.__Fields { public static new __Fields __Instance = new __Fields(typeof(TFrame)); public __Fields() { } protected __Fields(Type t) : base(t) { } }
    public static readonly Borland.Delphi.__na21253d601aa31a4612b438b RttiInfo = new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TFrame));
    public new class __nfdc455896f880c51fe8dffc6 : TCustomFrame.__nff18e4c0f1c56ea513fc06a7
    {
      public static new __nfdc455896f880c51fe8dffc6 __nb235c1e93c71e7796b98d39c = new __nfdc455896f880c51fe8dffc6();
      public __nfdc455896f880c51fe8dffc6() { FInstanceTypeHandle = typeof(TFrame).TypeHandle; }
    }
    /// <summary>TFrame's class reference as some decompiled halves name it (_Class, with Instance and Create).</summary>
    public class _Class : __nfdc455896f880c51fe8dffc6
    {
      public static _Class Instance = new _Class();
      public virtual object Create(Component AOwner) => Activator.CreateInstance(InstanceType, AOwner);
    }
    public TFrame(Component AOwner) : base(AOwner) { }
  }

  public class TMouse
  {
    public TPoint CursorPos;
    public bool MousePresent = true, DragImmediate = true;
    public int WheelScrollLines = 3, DragThreshold = 5;
    public TControl Capture;
  }

  /// <summary>The running application: its title, main form and message routines; nothing is pumped.</summary>
  /// <summary>What a hint shows (OnShowHint): the control under the mouse, where and how long.</summary>
  public struct THintInfo { public TControl HintControl; public TPoint HintPos; public int HideTimeout; public string HintStr; }
  public class TApplication : TComponent
  {
    public TApplication(Component AOwner) : base(AOwner) { }
    public string Title = "", HelpFile = "", Hint = "", CurrentHelpFile = "";
    public TCustomForm MainForm;
    public bool Terminated, ShowHint = true, ShowMainForm = true, HintShortPause, UpdateFormatSettings = true;
    public int ModalLevel, HintPause = 500, HintHidePause = 2500;
    public TIcon Icon = new TIcon();
    public IntPtr Handle { get { return IntPtr.Zero; } set { } }
    public IntPtr DialogHandle;
    public TColor HintColor = TColor.clInfoBk;
    public string ExeName { get { return System.Reflection.Assembly.GetEntryAssembly()?.Location ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.IO.Path.GetFileName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName)); } } // hosted (no entry assembly): in the program's folder
    public TIdleEvent OnIdle { get; set; }
    public TMessageEvent OnMessage { get; set; }
    public TNotifyEvent OnActivate { get; set; }
    public TNotifyEvent OnDeactivate { get; set; }
    public TNotifyEvent OnHint { get; set; }
    public TExceptionEvent OnException { get; set; }
    public void ProcessMessages() { }
    public void HandleMessage() { }
    public void Initialize() { }
    public void Run() { }
    public void Terminate() { Terminated = true; }
    public void Minimize() { } public void Restore() { } public void BringToFront() { }
    public void CancelHint() { } public void ActivateHint(TPoint CursorPos) { }
    public void NormalizeTopMosts() { } public void RestoreTopMosts() { }
    public void CreateForm(Borland.Delphi.__na21253d601aa31a4612b438b InstanceClass, ref object Reference) { CreateForm(InstanceClass.InstanceType, out Reference); }
    public void CreateForm(Type InstanceClass, out object Reference) { Reference = Activator.CreateInstance(InstanceClass, this); if (MainForm == null) MainForm = Reference as TCustomForm; }
    public void ShowException(Exception E) { MessageBox(E.Message, Title, 0); }
    public void HandleException(object Sender) { }
    public bool HelpContext(int Context) { return false; }
    public bool HelpJump(string JumpID) { return false; }
    public bool HelpCommand(int Command, IntPtr Data) { return false; }
    public bool HelpKeyword(string Keyword) { return false; }
    /// <summary>Answers with the default button (IDOK/IDYES as the flags ask), or what the test hook returns.</summary>
    public int MessageBox(string Text, string Caption, int Flags = 0)
    {
      if (Units.Dialogs.MessageHook != null) return Units.Dialogs.MessageHook(Text);
      int buttons = Flags & 0xF, def = (Flags >> 8) & 0xF;
      int[][] ids = { new[] { 1 }, new[] { 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 2 }, new[] { 6, 7 }, new[] { 4, 2 }, new[] { 2, 10, 11 } };
      var row = buttons < ids.Length ? ids[buttons] : ids[0];
      return row[def < row.Length ? def : 0];
    }
  }

  public class TCustomApplicationEvents : TComponent { public TCustomApplicationEvents(Component AOwner) : base(AOwner) { } }
  public class TApplicationEvents : TCustomApplicationEvents
  {
    public TApplicationEvents(Component AOwner) : base(AOwner) { }
    public TIdleEvent OnIdle { get; set; }
    public TMessageEvent OnMessage { get; set; }
    public TNotifyEvent OnActivate { get; set; }
    public TNotifyEvent OnDeactivate { get; set; }
    public TExceptionEvent OnException { get; set; }
    public TNotifyEvent OnHint { get; set; }
  }

  public class TMonitor { public int Left, Top, Width = 1280, Height = 1024, MonitorNum; public bool Primary = true; public TRect WorkareaRect { get { return new TRect(0, 0, Width, Height); } } public TRect BoundsRect { get { return WorkareaRect; } } }

  /// <summary>The screen: a fixed 1280x1024 work area at 96 dpi, the cursor and the open forms.</summary>
  public class TScreen : TComponent
  {
    readonly List<TCustomForm> FForms = new List<TCustomForm>();
    public TScreen(Component AOwner) : base(AOwner) { }
    public int PixelsPerInch = 96, Width = 1280, Height = 1024;
    public int WorkAreaLeft { get { return 0; } } public int WorkAreaTop { get { return 0; } }
    public int WorkAreaWidth { get { return Width; } } public int WorkAreaHeight { get { return Height; } }
    public TRect WorkAreaRect { get { return new TRect(0, 0, Width, Height); } }
    public int DesktopWidth { get { return Width; } } public int DesktopHeight { get { return Height; } }
    public TCursor Cursor;
    public TWinControl ActiveControl { get { var f = ActiveForm; return f == null ? null : f.ActiveControl; } }
    public TCustomForm ActiveForm { get { return FForms.Count == 0 ? null : FForms[FForms.Count - 1]; } }
    public TCustomForm ActiveCustomForm { get { return ActiveForm; } }
    public int FormCount { get { return FForms.Count; } }
    public int CustomFormCount { get { return FForms.Count; } }
    public TForm get_Forms(int Index) { return FForms[Index] as TForm; }
    public TCustomForm get_CustomForms(int Index) { return FForms[Index]; }
    public IntPtr get_Cursors(int Index) { return IntPtr.Zero; }
    public void set_Cursors(int Index, IntPtr Value) { }
    TStrings FFonts;
    public TStrings Fonts { get { if (FFonts == null) { FFonts = new TStringList(); foreach (var f in System.Drawing.FontFamily.Families) FFonts.Add(f.Name); } return FFonts; } }
    public TFont HintFont = new TFont(), IconFont = new TFont(), MenuFont = new TFont();
    public int MonitorCount { get { return 1; } }
    public TMonitor PrimaryMonitor = new TMonitor();
    public TMonitor get_Monitors(int Index) { return PrimaryMonitor; }
    public TMonitor MonitorFromWindow(IntPtr Handle, int Default = 0) { return PrimaryMonitor; }
    public TNotifyEvent OnActiveControlChange { get; set; }
    public TNotifyEvent OnActiveFormChange { get; set; }
    internal void AddForm(TCustomForm f) { FForms.Remove(f); FForms.Add(f); }
    internal void RemoveForm(TCustomForm f) { FForms.Remove(f); }
  }

}

namespace Borland.Vcl.Units
{
  /// <summary>The Forms unit's globals and routines.</summary>
  public static class Forms
  {
    public static TApplication Application { get { return TControl.Application; } }
    public static TScreen Screen { get { return TControl.Screen; } }
    public static void __NamespaceInitializer__() { }
    public static TCustomForm GetParentForm(TControl Control, bool TopForm = true) { return TWinControl.GetParentForm(Control); }
    public static bool IsAccel(ushort VK, string Str) { int i = (Str ?? "").IndexOf('&'); return i >= 0 && i + 1 < Str.Length && char.ToUpperInvariant(Str[i + 1]) == char.ToUpperInvariant((char)VK); }
    public static TPoint ControlToScreen(TControl C, TPoint P) { return C.ClientToScreen(P); }
    public static TShiftState KeyboardStateToShiftState(byte[] KeyboardState = null) { return 0; }
    public static TShiftState KeyDataToShiftState(int KeyData) { TShiftState s = 0; if ((KeyData & 0x20000000) != 0) s |= TShiftState.ssAlt; return s; }
    public static int DisableTaskWindows(IntPtr ActiveWindow) { return 0; }
    public static void EnableTaskWindows(int WindowList) { }
  }
}

namespace Borland.Vcl
{
  /// <summary>VCL data module: a non-visual container of components (its .dfm components created as for forms).</summary>
  public class TDataModule : TComponent
  {
    public enum __nd1a772a4158d8e747f033a34 { None = 0 }
    public class __ncd3e8ee23cdc877b289c611b : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static __ncd3e8ee23cdc877b289c611b __nb235c1e93c71e7796b98d39c = new __ncd3e8ee23cdc877b289c611b();
      public __ncd3e8ee23cdc877b289c611b() { FInstanceTypeHandle = typeof(TDataModule).TypeHandle; }
      public virtual object __n44d8890f883820620ec58307(Component AOwner) => Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), AOwner);
      public virtual object __n031d950c2947446590b0e203(Component AOwner, int Dummy = 0, __nd1a772a4158d8e747f033a34 Marker = 0)
      { return Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), AOwner, Dummy, Marker); }
    }
    public TDataModule(Component AOwner) : base(AOwner)
    {
      // its .dfm's components: each component field the module's class declares, owned by it and named as the field
      for (var t = GetType(); t != typeof(TDataModule); t = t.BaseType)
        foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
          if (typeof(TComponent).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.GetValue(this) == null && f.FieldType.GetConstructor(new[] { typeof(Component) }) is ConstructorInfo c)
          { var m = (TComponent)c.Invoke(new object[] { this }); m.Name = f.Name; f.SetValue(this, m); }
    }
    public TDataModule(Component AOwner, int Dummy, __nd1a772a4158d8e747f033a34 Mode = 0) : base(AOwner) { }
  }
}
