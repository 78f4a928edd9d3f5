/*
 * Binds VCL controls to a model-view layer. TBaseMvLabel adds no state or logic: each of its
 * properties, accessor methods and event accessors republishes an inherited label member and
 * forwards straight to base. TStrMvEdit is an edit box tied to one model entry, found by combining
 * FView with FAddress. On entering the control it reads the model text into Text. On Enter, exit,
 * focus loss or a read of Value while focused, it writes Text back, but only if the user changed
 * it. Two optional handlers can transform the text in each direction.
 */
namespace MvModelViewControlsUnit
{
   using System;
   using System.Runtime.InteropServices;
   using System.Runtime.CompilerServices;
   using System.ComponentModel;
   using Borland.Delphi;
   using Borland.Delphi.Runtime;
   using Borland.Delphi.System;
   using Borland.Vcl;
   
   /// <summary>
   /// Label that exposes inherited label members publicly, mostly as browsable properties with
   /// designer defaults; every getter and setter passes the value to or from base without checks.
   /// </summary>
   public class TBaseMvLabel : TCustomLabel
   {
      [DefaultValue((short)(0))]
      [Browsable(true)]
      public TAlign Align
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
      
      [DefaultValue((short)(0))]
      [Browsable(true)]
      public TAlignment Alignment
      {
         get
         {
            return base.Alignment;
         }
         set
         {
            base.Alignment = value;
         }
      }
      
      /// <summary>
      /// Get_/set_/stored_ trios like this one stand in for property syntax; the stored_ method
      /// returns whatever the base class reports, so streaming decisions stay with the base label.
      /// </summary>
      [SpecialName]
      public TAnchors get_Anchors()
      {
         return base.Anchors;
      }
      
      [SpecialName]
      public void set_Anchors(TAnchors Value)
      {
         base.Anchors = Value;
      }
      
      public bool stored_Anchors()
      {
         return base.stored_Anchors();
      }
      
      [DefaultValue((short)(-1))]
      [Browsable(true)]
      public bool AutoSize
      {
         get
         {
            return base.AutoSize;
         }
         set
         {
            base.AutoSize = value;
         }
      }
      
      [SpecialName]
      public TBiDiMode get_BiDiMode()
      {
         return base.BiDiMode;
      }
      
      [SpecialName]
      public void set_BiDiMode(TBiDiMode Value)
      {
         base.BiDiMode = Value;
      }
      
      public bool stored_BiDiMode()
      {
         return base.stored_BiDiMode();
      }
      
      [SpecialName]
      public TColor get_Color()
      {
         return base.Color;
      }
      
      [SpecialName]
      public void set_Color(TColor Value)
      {
         base.Color = Value;
      }
      
      public bool stored_Color()
      {
         return base.stored_Color();
      }
      
      /// <summary>
      /// No DefaultValue here, so the designer has no default to compare against for this property.
      /// </summary>
      [Browsable(true)]
      public TSizeConstraints Constraints
      {
         get
         {
            return base.Constraints;
         }
         [param: In]
         set
         {
            base.Constraints = value;
         }
      }
      
      [Browsable(true)]
      [DefaultValue((short)(-12))]
      public TCursor DragCursor
      {
         get
         {
            return base.DragCursor;
         }
         set
         {
            base.DragCursor = value;
         }
      }
      
      [Browsable(true)]
      [DefaultValue((short)(0))]
      public TDragKind DragKind
      {
         get
         {
            return base.DragKind;
         }
         set
         {
            base.DragKind = value;
         }
      }
      
      [DefaultValue((short)(0))]
      [Browsable(true)]
      public TDragMode DragMode
      {
         get
         {
            return base.DragMode;
         }
         set
         {
            base.DragMode = value;
         }
      }
      
      [SpecialName]
      public bool get_Enabled()
      {
         return base.Enabled;
      }
      
      [SpecialName]
      public void set_Enabled(bool Value)
      {
         base.Enabled = Value;
      }
      
      public bool stored_Enabled()
      {
         return base.stored_Enabled();
      }
      
      [Browsable(true)]
      public TWinControl FocusControl
      {
         get
         {
            return base.FocusControl;
         }
         set
         {
            base.FocusControl = value;
         }
      }
      
      [DefaultValue((short)(-1))]
      [Browsable(true)]
      public bool ParentBiDiMode
      {
         get
         {
            return base.ParentBiDiMode;
         }
         set
         {
            base.ParentBiDiMode = value;
         }
      }
      
      [DefaultValue((short)(-1))]
      [Browsable(true)]
      public bool ParentColor
      {
         get
         {
            return base.ParentColor;
         }
         set
         {
            base.ParentColor = value;
         }
      }
      
      [Browsable(true)]
      [DefaultValue((short)(-1))]
      public bool ParentFont
      {
         get
         {
            return base.ParentFont;
         }
         set
         {
            base.ParentFont = value;
         }
      }
      
      [DefaultValue((short)(-1))]
      [Browsable(true)]
      public bool ParentShowHint
      {
         get
         {
            return base.ParentShowHint;
         }
         set
         {
            base.ParentShowHint = value;
         }
      }
      
      [Browsable(true)]
      public TPopupMenu PopupMenu
      {
         get
         {
            return base.PopupMenu;
         }
         set
         {
            base.PopupMenu = value;
         }
      }
      
      [Browsable(true)]
      [DefaultValue((short)(-1))]
      public bool ShowAccelChar
      {
         get
         {
            return base.ShowAccelChar;
         }
         set
         {
            base.ShowAccelChar = value;
         }
      }
      
      [SpecialName]
      public bool get_ShowHint()
      {
         return base.ShowHint;
      }
      
      [SpecialName]
      public void set_ShowHint(bool Value)
      {
         base.ShowHint = Value;
      }
      
      public bool stored_ShowHint()
      {
         return base.stored_ShowHint();
      }
      
      [SpecialName]
      public bool get_Transparent()
      {
         return base.Transparent;
      }
      
      [SpecialName]
      public void set_Transparent(bool Value)
      {
         base.Transparent = Value;
      }
      
      public bool stored_Transparent()
      {
         return base.stored_Transparent();
      }
      
      [DefaultValue((short)(0))]
      [Browsable(true)]
      public TTextLayout Layout
      {
         get
         {
            return base.Layout;
         }
         set
         {
            base.Layout = value;
         }
      }
      
      [SpecialName]
      public bool get_Visible()
      {
         return base.Visible;
      }
      
      [SpecialName]
      public void set_Visible(bool Value)
      {
         base.Visible = Value;
      }
      
      public bool stored_Visible()
      {
         return base.stored_Visible();
      }
      
      [DefaultValue((short)(0))]
      [Browsable(true)]
      public bool WordWrap
      {
         get
         {
            return base.WordWrap;
         }
         set
         {
            base.WordWrap = value;
         }
      }
      
      /// <summary>
      /// Synchronized locks on this instance for the call, so concurrent get/set calls on the same
      /// label's handlers run one at a time; the forwarding itself is unchanged.
      /// </summary>
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnClick()
      {
         return base.OnClick;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnClick(TNotifyEvent Value)
      {
         base.OnClick = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public bool stored_OnClick()
      {
         return base.stored_OnClick();
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TContextPopupEvent get_OnContextPopup()
      {
         return base.OnContextPopup;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnContextPopup(TContextPopupEvent Value)
      {
         base.OnContextPopup = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnDblClick()
      {
         return base.OnDblClick;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnDblClick(TNotifyEvent Value)
      {
         base.OnDblClick = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TDragDropEvent get_OnDragDrop()
      {
         return base.OnDragDrop;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnDragDrop(TDragDropEvent Value)
      {
         base.OnDragDrop = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TDragOverEvent get_OnDragOver()
      {
         return base.OnDragOver;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnDragOver(TDragOverEvent Value)
      {
         base.OnDragOver = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TEndDragEvent get_OnEndDock()
      {
         return base.OnEndDock;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnEndDock(TEndDragEvent Value)
      {
         base.OnEndDock = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TEndDragEvent get_OnEndDrag()
      {
         return base.OnEndDrag;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnEndDrag(TEndDragEvent Value)
      {
         base.OnEndDrag = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TMouseEvent get_OnMouseDown()
      {
         return base.OnMouseDown;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnMouseDown(TMouseEvent Value)
      {
         base.OnMouseDown = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TMouseMoveEvent get_OnMouseMove()
      {
         return base.OnMouseMove;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnMouseMove(TMouseMoveEvent Value)
      {
         base.OnMouseMove = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TMouseEvent get_OnMouseUp()
      {
         return base.OnMouseUp;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnMouseUp(TMouseEvent Value)
      {
         base.OnMouseUp = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnMouseEnter()
      {
         return base.OnMouseEnter;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnMouseEnter(TNotifyEvent Value)
      {
         base.OnMouseEnter = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnMouseLeave()
      {
         return base.OnMouseLeave;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnMouseLeave(TNotifyEvent Value)
      {
         base.OnMouseLeave = Value;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TStartDockEvent get_OnStartDock()
      {
         return base.OnStartDock;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnStartDock(TStartDockEvent Value)
      {
         base.OnStartDock = Value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TStartDragEvent get_OnStartDrag()
      {
         return base.OnStartDrag;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnStartDrag(TStartDragEvent Value)
      {
         base.OnStartDrag = Value;
      }
      
      /// <summary>
      /// Only passes the owner to the base label; the class has no fields of its own to initialise.
      /// </summary>
      public TBaseMvLabel(Component AOwner) : base (AOwner)
      {
      }
   }
   
   public partial class TStrMvEdit : TBaseMvEdit
   {
      /// <summary>
      /// Optional handler that maps the model's text to the text shown in the edit; null shows the
      /// model text unchanged.
      /// </summary>
      internal TConvertMdTextToUiTextEvent FOnConvertMdTextToUiText;
      /// <summary>
      /// Optional handler that maps the edited text to the text stored in the model; null stores
      /// Text unchanged.
      /// </summary>
      internal TConvertUiTextToMdTextEvent FOnConvertUiTextToMdText;
      
      /// <summary>
      /// Hidden from the designer; reading returns Text, first flushing pending edits when focused,
      /// and writing goes to the model through SetValue.
      /// </summary>
      [Browsable(false)]
      public string Value
      {
         get
         {
            return GetValue();
         }
         [param: In]set
         {
            SetValue(value);
         }
      }
      
      [DefaultValue((short)(0))]
      [Browsable(true)]
      public TAlignment Alignment
      {
         get
         {
            return base.Alignment;
         }
         [param: In]set
         {
            base.Alignment = value;
         }
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TConvertMdTextToUiTextEvent get_OnConvertMdTextToUiText()
      {
         return FOnConvertMdTextToUiText;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnConvertMdTextToUiText(TConvertMdTextToUiTextEvent Value)
      {
         FOnConvertMdTextToUiText = Value;
      }
      /// <summary>
      /// Single-handler event: add replaces any current handler instead of combining delegates, and
      /// remove clears it only if the given delegate is the one stored. Example: add A, add B,
      /// remove A leaves B in place.
      /// </summary>
      public event TConvertMdTextToUiTextEvent OnConvertMdTextToUiText
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            set_OnConvertMdTextToUiText(value);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            if (FOnConvertMdTextToUiText == value)
               set_OnConvertMdTextToUiText(null);
         }
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public TConvertUiTextToMdTextEvent get_OnConvertUiTextToMdText()
      {
         return FOnConvertUiTextToMdText;
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnConvertUiTextToMdText(TConvertUiTextToMdTextEvent Value)
      {
         FOnConvertUiTextToMdText = Value;
      }
      /// <summary>
      /// Same single-handler rules as OnConvertMdTextToUiText: the latest add wins, and remove of a
      /// different delegate is ignored.
      /// </summary>
      public event TConvertUiTextToMdTextEvent OnConvertUiTextToMdText
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            set_OnConvertUiTextToMdText(value);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            if (FOnConvertUiTextToMdText == value)
               set_OnConvertUiTextToMdText(null);
         }
      }
      
      /// <summary>
      /// Loads display text: reads the model text, converts it through FOnConvertMdTextToUiText
      /// when set, and puts it in Text. Modified is cleared afterwards, so SetValueToModel, which
      /// writes only when Modified is true, won't send this freshly loaded text back until the user
      /// edits it.
      /// </summary>
      internal override void GetValueFromModel()
      {
         string TxtVal;
         TxtVal = GetValueFromAddress(TStrMvEdit.bi.fn, FView, FAddress);
         if (FOnConvertMdTextToUiText != null)
            TxtVal = FOnConvertMdTextToUiText(TxtVal);
         Text = TxtVal;
         Modified = false;
      }
      
      /// <summary>
      /// When focused, the control may hold an uncommitted edit, so it is pushed to the model
      /// first. The result is Text in display form, not the converted model form.
      /// </summary>
      internal string GetValue()
      {
         string Result;
         if (Focused())
            SetValueToModel();
         Result = Text;
         return Result;
      }
      
      /// <summary>
      /// Writes a string into the model entry at FView plus FAddress. It does nothing while the
      /// component is being destroyed, when FView is null, or when no model exists at that address.
      /// This method doesn't touch Text or apply FOnConvertUiTextToMdText; callers convert first
      /// where needed.
      /// </summary>
      internal void SetValue([In] string Value)
      {
         if (Borland.Vcl.TComponentHelper.get_ComponentState(this).Contains(Borland.Vcl.TComponentState.csDestroying) == false)
         {
            if (FView != null)
            {
               MvModelUnit.TMd Md;
               MvModelUnit.IAddress AdrsConcatValue;
               // The combined address is built once for lookup; the error branch below builds it
               // again only to show it in the message.
               AdrsConcatValue = FView.ConcatAddress(FAddress);
               Md = FView.GetModel(AdrsConcatValue);
               if (Md != null)
               {
                  // Only a TStrMd is written; any other model type leaves the model unchanged and
                  // shows a message with the address. Reading through GetValueFromAddress accepts
                  // any TFldMd, so a non-string field can display but not save.
                  if (Md is MvModelUnit.TStrMd)
                     (Md as MvModelUnit.TStrMd).Value = Value;
                  else
                     Borland.Vcl.Units.Dialogs.ShowMessage("Wrong model type at this address " + FView.ConcatAddress(FAddress).GetAsString());
               }
            }
         }
      }
      
      /// <summary>
      /// Commits the edit only when Modified is set, converting Text first when a handler exists.
      /// Modified isn't cleared here, so exit and focus loss can each write the same text until
      /// GetValueFromModel resets it.
      /// </summary>
      protected internal override void SetValueToModel()
      {
         if (Modified)
         {
            if (FOnConvertUiTextToMdText != null)
               SetValue(FOnConvertUiTextToMdText(Text));
            else SetValue(Text);
         }
      }
      
      /// <summary>
      /// Base handling runs first so KeyPress handlers see the key. A carriage return is then
      /// replaced by char 0, which consumes it for later processing, and the edit is committed.
      /// Other keys pass through unchanged.
      /// </summary>
      protected internal override void KeyPress(ref char Key)
      {
         base.KeyPress(ref Key);
         if (Key == '\r')
         {
            Key = (char)0;
            SetValueToModel();
         }
      }
      
      /// <summary>
      /// Reloads from the model before base enter handling runs, so the user always starts editing
      /// the current model value; any text left in the box is replaced.
      /// </summary>
      protected internal override void DoEnter()
      {
         GetValueFromModel();
         base.DoEnter();
      }
      
      /// <summary>
      /// Base exit handling runs first, then the edit is committed.
      /// </summary>
      protected internal override void DoExit()
      {
         base.DoExit();
         SetValueToModel();
      }
      
      /// <summary>
      /// Handles the Win32 WM_KILLFOCUS message (0x0008): after base processing, a focus loss
      /// commits the edit too, in addition to DoExit. The Modified check in SetValueToModel keeps
      /// unchanged text from being written.
      /// </summary>
      [MessageMethod(0x0008)]
      public virtual void WMKillFocus(ref TWMKillFocus Message)
      {
         base.WMKillFocus(ref Message);
         SetValueToModel();
      }
      
      /// <summary>
      /// Static lookup that returns the text of the field model at View plus Address. It gets ""
      /// when View is null, no model exists there, or the model isn't a TFldMd. Otherwise it calls
      /// ToString with an empty argument, so no instance state is needed.
      /// </summary>
      public static string GetValueFromAddress(bi Self, MvViewUnit.TView View, string Address)
      {
         string Result;
         MvModelUnit.TMd Md;
         Result = "";
         if (View != null)
         {
            Md = View.GetModel(View.ConcatAddress(Address));
            if (Md != null)
               if (Md is MvModelUnit.TFldMd)
                  Result = (Md as MvModelUnit.TFldMd).ToString("");
         }
         return Result;
      }
      
      /// <summary>
      /// Only passes the owner to the base edit; both conversion handlers start as null, so text
      /// passes unchanged until handlers are assigned.
      /// </summary>
      public TStrMvEdit(Component AOwner) : base (AOwner)
      {
      }
   }
}
