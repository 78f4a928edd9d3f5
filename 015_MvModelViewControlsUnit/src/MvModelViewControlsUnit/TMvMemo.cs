/*
 * Binds a multi-line memo control to one model node, which is found by joining the control's
 * Address onto the address of a TView. Text comes from the model on enter, on focus loss and on
 * value-changed notifications from the view. Edits are written back as strings on exit, on focus
 * loss, on StopEditing, and when the Value property is read while focused. The shared state is
 * FView and FAddress. Nothing moves until ReconnectToView has set FView and registered the
 * control; Loaded, SetAddress and the Address setter all lead to that call. A double-click can
 * instead open a modal editor whose accepted text goes straight into the model.
 */
using System;
using Math = System.Math;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvViewUnit;
using MvModelUnit;
using MvMemoEditFormUnit;

namespace MvModelViewControlsUnit
{
   // ตัว Binding เข้าสู่ Model

   [TUnitName("MvModelViewControlsUnit")]
   public partial class TMvMemo : TCustomMemo, IMvControl
   {
      /// <summary>
      /// Address relative to the view, stored already trimmed by SetAddress. It is null until first
      /// set. Every lookup passes it through FView.ConcatAddress, so the same string can resolve to
      /// different nodes under different views.
      /// </summary>
      internal String FAddress;
      /// <summary>
      /// Option flags. The constructor starts them at moDblClickShowEditForm, and WMLButtonDblClk
      /// is the only code here that reads them.
      /// </summary>
      internal TMemoOptions FOptions;

      //==================================================================
      internal void GetValueFromModel()
      {
         // With no view connected the method returns at once and leaves the text as it was, so a
         // control that is not yet connected keeps whatever text it had.
         if (FView != null)
         {
            TMd vMd;
            // Resolves the node by joining FAddress onto the view's own address; GetModel may
            // return null when nothing lives there.
            vMd = FView.GetModel(FView.ConcatAddress(FAddress));
            // The text is filled only for TFldMd nodes, through their ToString with an empty
            // string argument. A missing node or any other model type blanks the memo instead of
            // leaving stale text from an earlier address.
            if ((vMd != null) && (vMd is TFldMd))
            {
               base.Text = ((TFldMd)vMd).ToString("");
            }
            else
            {
               // Clearing here means that after an address change to a path with no field, the
               // memo shows empty text rather than the previous field's value.
               base.Text = "";
            }
         }//if
      }//GetValueFromModel

      //==================================================================
      internal void SetValueToModel()
      {
         // Writing goes through SetValue, so it is subject to the same design-time check,
         // null-view check and TStrMd type check as every other write.
         SetValue(base.Text);
      }//SetValueToModel

      /// <summary>
      /// Explicit interface entry, so code that holds the control only as IMvControl can make it
      /// push its text into the model.
      /// </summary>
      void IMvControl.SetValueToModel()
      {
         SetValueToModel();
      }

      //==================================================================
      internal void SetAddress(String Address)
      {
         string NuevaDireccion;
         // Surrounding blanks are dropped before comparing, so setting " A.B " when FAddress is
         // already "A.B" counts as no change and triggers no reconnect.
         NuevaDireccion = SysUtils.Trim(Address);
         // Null and empty are treated alike on both sides, and the comparison is ordinal
         // (case-sensitive). For example "a.b" versus "A.B" counts as a change and triggers a
         // reconnect.
         if (String.CompareOrdinal(FAddress ?? "", NuevaDireccion ?? "") != 0)
         {
            FAddress = NuevaDireccion;

            // At design time or while the form is still streaming in, only the new address is
            // stored; Loaded does the reconnect once loading ends.
            if (((ComponentState & TComponentState.csDesigning) == 0) && ((ComponentState & TComponentState.csLoading) == 0))
            {
               // Passing the current FView keeps the same view when there is one. It is
               // unregistered and registered again so the view records the new address; if FView
               // is null, ReconnectToView searches for a view.
               ReconnectToView(FView);
               // ReconnectToView already reads the model when it finds a view, so this second read
               // only repeats it. When no view was found, GetValueFromModel returns without doing
               // anything.
               GetValueFromModel();
            }//if

         }//if
      }//SetAddress

      //==================================================================
      internal String GetValue()
      {
         string vResult;
         // While the memo has focus its text may hold edits not yet written. Pushing them first
         // means the model and the returned string agree after the call.
         if (Focused())
         {
            SetValue(base.Text);
         }

         // The result is the control's text, not a fresh read of the model, so while unfocused it
         // reflects the last GetValueFromModel or user edit.
         vResult = base.Text;

         return vResult;
      }//GetValue

      //==================================================================
      internal void SetValue([In] String Value)
      {
         // In the designer the model is never written, so changing properties there cannot change
         // data.
         if ((ComponentState & TComponentState.csDesigning) == 0)
         {
            if (FView != null)
            {
               TMd vMd;
               IAddress vAddress;
               vAddress = FView.ConcatAddress(FAddress);
               vMd = FView.GetModel(vAddress);
               // A missing node is ignored without any message, so writes to an address that
               // resolves to nothing are dropped.
               if (vMd != null)
               {
                  // Only string models accept the text. Any other node type, including other field
                  // models that GetValueFromModel can display, makes the write fail with a message
                  // box.
                  if (vMd is TStrMd)
                  {
                     ((TStrMd)vMd).Value = Value;
                  }
                  else
                  {
                     // The message shows the fully joined address. It is raised from focus and
                     // exit paths too, so it can appear whenever focus leaves a memo bound to a
                     // non-string node.
                     Dialogs.ShowMessage("Wrong model type at this address " + FView.ConcatAddress(FAddress).GetAsString());
                  }
               }
            }//if
         }//if
      }//SetValue

      //==================================================================
      internal void StopEditing()
      {
         // Only the focused control can hold unwritten edits; an unfocused one was already flushed
         // by DoExit or WMKillFocus.
         if (Focused())
         {
            SetValueToModel();
         }
      }//StopEditing
      /// <summary>
      /// Explicit interface entry, so the view can ask every registered control to end editing
      /// through IMvControl.
      /// </summary>
      void IMvControl.StopEditing()
      {
         StopEditing();
      }

      //del control
      //==================================================================
      [MessageMethod(0x0008)]
      public virtual void WMKillFocus(ref TWMKillFocus Message)//WM_KILLFOCUS
      {
         // The default focus handling runs first. Then the text is written and read back, so the
         // memo shows the model's own string form of what was just stored. Together with DoExit,
         // one focus change can write the model twice.
         base.WMKillFocus(ref Message);
         SetValueToModel();
         GetValueFromModel();
      }


      //==================================================================
      protected internal override void Loaded()
      {
         // base.Loaded runs first so every streamed property, Address included, is in place before
         // connecting.
         base.Loaded();
         if ((ComponentState & TComponentState.csDesigning) == 0)
         {
            // Connecting is skipped in the designer. At run time, if FView is null or its view is
            // being destroyed, ReconnectToView falls back to TView.FindView.
            ReconnectToView(FView);
         }

      }//Loaded

      //==================================================================
      protected internal override void DoEnter()
      {
         // The model is read before base.DoEnter, so an OnEnter handler already sees the current
         // model value in Text.
         GetValueFromModel();
         base.DoEnter();
      }

      //==================================================================
      protected internal override void DoExit()
      {
         // base.DoExit runs before the write, so an OnExit handler still sees the model holding
         // its old value.
         base.DoExit();
         SetValueToModel();
      }

      //==================================================================
      [MessageMethod(0x0203)]
      public virtual void WMLButtonDblClk(ref TWMMouse Message)//WM_LBUTTONDBLCLK
      {
         // The editor opens only when the option flag is set and the memo is not read-only; in
         // every other case the default double-click handling runs, which includes the OnDblClick
         // event.
         if (((FOptions & TMemoOptions.moDblClickShowEditForm) != 0) && !ReadOnly)
         {
            String vMemoText;
            vMemoText = base.Text;
            TMvMemoEditForm.MetaTMvMemoEditForm vFormClass = TMvMemoEditForm.MetaTMvMemoEditForm.Instance;
            int vReadOnly;
            // Inside this branch ReadOnly is already false, so only Enabled decides here: a
            // disabled memo opens the editor read-only (vReadOnly = 1), an enabled one editable
            // (vReadOnly = 0).
            if (!ReadOnly && Enabled)
            {
               vReadOnly = 0;
            }
            else
            {
               vReadOnly = 1;
            }
            // CreateModal edits vMemoText by reference. When it returns true, the text is written
            // to the model only; the memo's own Text is not assigned here and changes only when
            // GetValueFromModel runs, for instance through ModelChanged.
            if (TMvMemoEditForm.CreateModal(vFormClass, vReadOnly != 0, ref vMemoText))
            {
               SetValue(vMemoText);
            }
         }
         else
         {
            base.WMLButtonDblClk(ref Message);
         }
      }
      //==================================================================
      protected internal override void Notification(Component AComponent, TOperation Operation)
      {
         base.Notification(AComponent, Operation);
         // Once the view is being freed, the reference is dropped so that later reads and writes
         // return early instead of touching a freed component.
         if (Operation == TOperation.opRemove)
         {
            if (object.Equals(AComponent, FView))
            {
               FView = null;
            }
         }//if
      }//Notification

      //==================================================================
      public TMvMemo(Component AOwner) : base(AOwner)
      {
         // New controls start unconnected with the edit-form option on; connecting waits for
         // Loaded or an address change.
         FView = null;
         FOptions = TMemoOptions.moDblClickShowEditForm;
      }//Create

      //==================================================================
      public override void Destroy()
      {
         // Disposed_ makes Destroy run its body once, so a second call neither unregisters again
         // nor calls base.Destroy twice.
         if (!Disposed_)
         {
            if (FView != null)
            {
               // Unregistering and removing the free notification before the base teardown stops
               // the view from sending notifications to, or keeping a reference to, a control that
               // is going away.
               FView.UnregisterMvControl(this);
               FView.RemoveFreeNotification(this);
               FView = null;
            }//if
            base.Destroy();
            Disposed_ = true;
         }//if
      }//Destroy

      //==================================================================
      public virtual void ModelChanged(IObserverMessage Msg)
      {
         // Notifications are ignored with no view, and also while this control is being destroyed,
         // so no model read happens during teardown.
         if (FView != null)
         {
            if ((ComponentState & TComponentState.csDestroying) == 0)
            {
               IAddress vAddress;
               vAddress = FView.ConcatAddress(FAddress);
               String vThisAddressSt;
               vThisAddressSt = vAddress.GetAsString();
               String vMsgAddressSt;
               vMsgAddressSt = Msg.GetAddress().GetAsString() ?? "";
               String vwAddressSt;
               // The message address is cut to the length of this control's address, which makes
               // the test a prefix match. For this "A.B": a message for "A.B.C" cuts to "A.B" and
               // matches; "A" stays "A" and does not; "A.BX" cuts to "A.B" and also matches,
               // because the test is on characters, not on path segments.
               vwAddressSt = vMsgAddressSt.Substring(0, Math.Min(vMsgAddressSt.Length, (vThisAddressSt != null) ? vThisAddressSt.Length : 0));
               // An empty FAddress never refreshes, and only oeValueChanged events cause a reread.
               // Other event kinds on a matching address are ignored.
               if (!String.IsNullOrEmpty(FAddress) && (String.CompareOrdinal(vThisAddressSt ?? "", vwAddressSt) == 0) && (Msg.GetEvent() == TObserverEvent.oeValueChanged))
               {
                  GetValueFromModel();
               }//if
            }//if
         }//if
      }//ModelChanged

      //==================================================================
      public void ReconnectToView([DefaultParameterValue(null)] TView aView)
      {
         if (aView != null)
         {
            // A view that is itself being destroyed is treated as no view, so the control does not
            // bind to it and searches for another one instead.
            if ((aView.ComponentState & TComponentState.csDestroying) != 0)
            {
               aView = null;
            }//if
         }//if
         if (FView != null)
         {
            // The old view is always released first, even when aView is that same view; it is then
            // registered again below with the current FAddress.
            FView.UnregisterMvControl(this);
            FView.RemoveFreeNotification(this);
         }//if
         if (aView == null)
         {
            // When no usable view was passed, TView.FindView is asked to locate one for this
            // control; the result may be null, which leaves the control unconnected.
            FView = TView.FindView(TView.MetaTView.Instance, this);
         }
         else
         {
            FView = aView;
         }//if
         if (FView != null)
         {
            // Registration hands over FAddress as it is now, which is why SetAddress reconnects
            // after every change.
            FView.RegisterMvControl(this, FAddress, false);
            // The free notification is what makes the view call Notification with opRemove, which
            // clears FView when the view is freed first.
            FView.FreeNotification(this);
            // Reading right after connecting shows the model value at once, without waiting for
            // focus or a change notification.
            GetValueFromModel();
         }//if
      }//ReconnectToView

      //==================================================================
      [Browsable(false)]
      public String Value
      {
         [param: In]
         set
         {
            // Assigning Value writes only to the model, through SetValue and its TStrMd check;
            // Text changes only when GetValueFromModel later runs.
            SetValue(value);
         }
         get
         {
            // Reading Value while focused first flushes the text into the model, as GetValue does.
            return GetValue();
         }
      }//Value

      //==================================================================
      [TMethod(4)]
      public static String GetValueFromAddress(TMvMemo.MetaTMvMemo Self, TView View, string Address)
      {
         // Works from any view and address without a control instance; Self is not used. It yields
         // "" for a null view, a missing node or a node that is not TStrMd, so "" cannot be told
         // apart from an empty string value.
         string Result;
         TMd vMd;
         Result = "";
         if (View != null)
         {
            vMd = View.GetModel(View.ConcatAddress(Address));
            if (vMd != null)
            {
               if (vMd is TStrMd)
               {
                  Result = ((TStrMd)(vMd)).Value;
               }//if
            }//if
         }//if
         return Result;
      }//GetValueFromAddress

      //==================================================================
      [DefaultValue(TAlign.alNone)]
      [Browsable(true)]
      new public TAlign Align
      {
         // Align and the properties after it only re-expose inherited TCustomMemo members with
         // designer attributes (Browsable, DefaultValue); each accessor forwards to base and adds
         // no behaviour.
         set
         {
            base.Align = value;
         }
         get
         {
            return base.Align;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(TAlignment.taLeftJustify)]
      new public TAlignment Alignment
      {
         set
         {
            base.Alignment = value;
         }
         get
         {
            return base.Alignment;
         }
      }

      //==================================================================
      new public TAnchors Anchors
      {
         set
         {
            base.Anchors = value;
         }
         get
         {
            return base.Anchors;
         }
      }

      //==================================================================
      new public bool stored_Anchors()
      {
         // The stored_ methods forward to base, so the decision whether the property is written to
         // the form stream stays exactly as TCustomMemo makes it.
         return base.stored_Anchors();
      }//stored_Anchors

      //==================================================================
      [DefaultValue(TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom)]
      [Browsable(true)]
      new public TBevelEdges BevelEdges
      {
         [param: In]
         set
         {
            base.BevelEdges = value;
         }
         get
         {
            return base.BevelEdges;
         }
      }

      //==================================================================
      [DefaultValue(TBevelCut.bvRaised)]
      [Browsable(true)]
      new public TBevelCut BevelInner
      {
         [param: In]
         set
         {
            base.BevelInner = value;
         }
         get
         {
            return base.BevelInner;
         }
      }

      //==================================================================
      [DefaultValue(TBevelKind.bkNone)]
      [Browsable(true)]
      new public TBevelKind BevelKind
      {
         [param: In]
         set
         {
            base.BevelKind = value;
         }
         get
         {
            return base.BevelKind;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(TBevelCut.bvLowered)]
      new public TBevelCut BevelOuter
      {
         [param: In]
         set
         {
            base.BevelOuter = value;
         }
         get
         {
            return base.BevelOuter;
         }
      }

      //==================================================================
      new public TBiDiMode BiDiMode
      {
         set
         {
            base.BiDiMode = value;
         }
         get
         {
            return base.BiDiMode;
         }
      }

      //==================================================================
      new public bool stored_BiDiMode()
      {
         return base.stored_BiDiMode();
      }//stored_BiDiMode

      //==================================================================
      [Browsable(true)]
      [DefaultValue(TBorderStyle.bsSingle)]
      new public TBorderStyle BorderStyle
      {
         set
         {
            base.BorderStyle = value;
         }
         get
         {
            return base.BorderStyle;
         }
      }

      //==================================================================
      new public TColor Color
      {
         set
         {
            base.Color = value;
         }
         get
         {
            return base.Color;
         }
      }

      //==================================================================
      new public bool stored_Color()
      {
         return base.stored_Color();
      }//stored_Color

      //==================================================================
      [Browsable(true)]
      new public TSizeConstraints Constraints
      {
         [param: In]
         set
         {
            base.Constraints = value;
         }
         get
         {
            return base.Constraints;
         }
      }

      //==================================================================
      new public bool Ctl3D
      {
         set
         {
            base.Ctl3D = value;
         }
         get
         {
            return base.Ctl3D;
         }
      }

      //==================================================================
      new public bool stored_Ctl3D()
      {
         return base.stored_Ctl3D();
      }//stored_Ctl3D

      //==================================================================
      [Browsable(true)]
      [DefaultValue(TCursor.crDrag)]
      new public TCursor DragCursor
      {
         set
         {
            base.DragCursor = value;
         }
         get
         {
            return base.DragCursor;
         }
      }

      //==================================================================
      [DefaultValue(TDragKind.dkDrag)]
      [Browsable(true)]
      new public TDragKind DragKind
      {
         set
         {
            base.DragKind = value;
         }
         get
         {
            return base.DragKind;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(TDragMode.dmManual)]
      new public TDragMode DragMode
      {
         set
         {
            base.DragMode = value;
         }
         get
         {
            return base.DragMode;
         }
      }

      //==================================================================
      new public bool Enabled
      {
         set
         {
            base.Enabled = value;
         }
         get
         {
            return base.Enabled;
         }
      }

      //==================================================================
      new public bool stored_Enabled()
      {
         return base.stored_Enabled();
      }//stored_Enabled

      //==================================================================
      new public TFont Font
      {
         set
         {
            base.Font = value;
         }
         get
         {
            return base.Font;
         }
      }

      //==================================================================
      new public bool stored_Font()
      {
         return base.stored_Font();
      }//stored_Font

      //==================================================================
      [DefaultValue(true)]
      [Browsable(true)]
      new public bool HideSelection
      {
         set
         {
            base.HideSelection = value;
         }
         get
         {
            return base.HideSelection;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(TImeMode.imDontCare)]
      new public TImeMode ImeMode
      {
         set
         {
            base.ImeMode = value;
         }
         get
         {
            return base.ImeMode;
         }
      }

      //==================================================================
      [Borland.Vcl.TImeName]
      [Browsable(true)]
      new public String ImeName
      {
         [param: Borland.Vcl.TImeName]
         set
         {
            base.ImeName = value;
         }
         [return: Borland.Vcl.TImeName]
         get
         {
            return base.ImeName;
         }
      }

      //==================================================================
      [DefaultValue(0)]
      [Browsable(true)]
      new public int MaxLength
      {
         set
         {
            base.MaxLength = value;
         }
         get
         {
            return base.MaxLength;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(false)]
      new public bool OEMConvert
      {
         set
         {
            base.OEMConvert = value;
         }
         get
         {
            return base.OEMConvert;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(true)]
      new public bool ParentBiDiMode
      {
         set
         {
            base.ParentBiDiMode = value;
         }
         get
         {
            return base.ParentBiDiMode;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(false)]
      new public bool ParentColor
      {
         set
         {
            base.ParentColor = value;
         }
         get
         {
            return base.ParentColor;
         }
      }

      //==================================================================
      [DefaultValue(true)]
      [Browsable(true)]
      new public bool ParentCtl3D
      {
         set
         {
            base.ParentCtl3D = value;
         }
         get
         {
            return base.ParentCtl3D;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(true)]
      new public bool ParentFont
      {
         set
         {
            base.ParentFont = value;
         }
         get
         {
            return base.ParentFont;
         }
      }

      //==================================================================
      [DefaultValue(true)]
      [Browsable(true)]
      new public bool ParentShowHint
      {
         set
         {
            base.ParentShowHint = value;
         }
         get
         {
            return base.ParentShowHint;
         }
      }

      //==================================================================
      [Browsable(true)]
      new public TPopupMenu PopupMenu
      {
         set
         {
            base.PopupMenu = value;
         }
         get
         {
            return base.PopupMenu;
         }
      }

      //==================================================================
      [DefaultValue(false)]
      [Browsable(true)]
      new public bool ReadOnly
      {
         set
         {
            base.ReadOnly = value;
         }
         get
         {
            return base.ReadOnly;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(TScrollStyle.ssNone)]
      new public TScrollStyle ScrollBars
      {
         set
         {
            base.ScrollBars = value;
         }
         get
         {
            return base.ScrollBars;
         }
      }

      //==================================================================
      new public bool ShowHint
      {
         set
         {
            base.ShowHint = value;
         }
         get
         {
            return base.ShowHint;
         }
      }

      //==================================================================
      new public bool stored_ShowHint()
      {
         return base.stored_ShowHint();
      }//stored_ShowHint

      //==================================================================
      [DefaultValue((short)(-1))]
      [Browsable(true)]
      new public TTabOrder TabOrder
      {
         set
         {
            base.TabOrder = value;
         }
         get
         {
            return base.TabOrder;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(true)]
      new public bool TabStop
      {
         set
         {
            base.TabStop = value;
         }
         get
         {
            return base.TabStop;
         }
      }

      //==================================================================
      new public bool Visible
      {
         set
         {
            base.Visible = value;
         }
         get
         {
            return base.Visible;
         }
      }

      //==================================================================
      new public bool stored_Visible()
      {
         return base.stored_Visible();
      }//stored_Visible

      //==================================================================
      [Browsable(true)]
      [DefaultValue(true)]
      new public bool WantReturns
      {
         set
         {
            base.WantReturns = value;
         }
         get
         {
            return base.WantReturns;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(false)]
      new public bool WantTabs
      {
         set
         {
            base.WantTabs = value;
         }
         get
         {
            return base.WantTabs;
         }
      }

      //==================================================================
      [Browsable(true)]
      [DefaultValue(true)]
      new public bool WordWrap
      {
         set
         {
            base.WordWrap = value;
         }
         get
         {
            return base.WordWrap;
         }
      }

      //==================================================================
      new public TNotifyEvent OnChange
      {
         // MethodImplOptions.Synchronized makes each event accessor hold a lock on this instance
         // while it runs; the accessors still only forward to the base event property.
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnChange = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnChange;
         }
      }

      //==================================================================
      new public TNotifyEvent OnClick
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnClick = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnClick;
         }
      }

      //==================================================================
      [MethodImpl(MethodImplOptions.Synchronized)]
      new public bool stored_OnClick()
      {
         // Stream-storing test for OnClick, forwarded under the same instance lock as the event
         // accessors.
         return base.stored_OnClick();
      }//stored_OnClick

      //==================================================================
      new public TContextPopupEvent OnContextPopup
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnContextPopup = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnContextPopup;
         }
      }

      //==================================================================
      new public TNotifyEvent OnDblClick
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnDblClick = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnDblClick;
         }
      }

      //==================================================================
      new public TDragDropEvent OnDragDrop
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnDragDrop = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnDragDrop;
         }
      }

      //==================================================================
      new public TDragOverEvent OnDragOver
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnDragOver = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnDragOver;
         }
      }

      //==================================================================
      new public TEndDragEvent OnEndDock
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnEndDock = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnEndDock;
         }
      }

      //==================================================================
      new public TEndDragEvent OnEndDrag
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnEndDrag = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnEndDrag;
         }
      }

      //==================================================================
      new public TNotifyEvent OnEnter
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnEnter = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnEnter;
         }
      }

      //==================================================================
      new public TNotifyEvent OnExit
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnExit = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnExit;
         }
      }

      //==================================================================
      new public TKeyEvent OnKeyDown
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnKeyDown = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnKeyDown;
         }
      }

      //==================================================================
      new public TKeyPressEvent OnKeyPress
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnKeyPress = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnKeyPress;
         }
      }

      //==================================================================
      new public TKeyEvent OnKeyUp
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnKeyUp = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnKeyUp;
         }
      }

      //==================================================================
      new public TMouseEvent OnMouseDown
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnMouseDown = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnMouseDown;
         }
      }

      //==================================================================
      new public TMouseMoveEvent OnMouseMove
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnMouseMove = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnMouseMove;
         }
      }

      //==================================================================
      new public TMouseEvent OnMouseUp
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnMouseUp = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnMouseUp;
         }
      }

      //==================================================================
      new public TStartDockEvent OnStartDock
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnStartDock = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnStartDock;
         }
      }

      //==================================================================
      new public TStartDragEvent OnStartDrag
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            base.OnStartDrag = value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         get
         {
            return base.OnStartDrag;
         }
      }

      //==================================================================
      [Browsable(true)]
      public String Address
      {
         set
         {
            // Setting Address goes through SetAddress, so the value is trimmed, and at run time
            // the control reconnects and reloads. A value equal to the current one, ignoring
            // surrounding blanks, does nothing.
            SetAddress(value);
         }
         get
         {
            // Returns the stored, trimmed address, which may be null if it was never set.
            return FAddress;
         }
      }

      //==================================================================
      [Browsable(true)]
      public TMemoOptions Options
      {
         set
         {
            // Options is only stored; the new flags take effect at the next double-click, with no
            // reconnect or reread.
            FOptions = value;
         }
         get
         {
            return FOptions;
         }
      }

      //==================================================================
      public override bool Focused()
      {
         // GetValue, StopEditing and WMLButtonDblClk's read-only logic all rely on this focus test
         // to decide whether unwritten edits may exist.
         return base.Focused();
      }//Focused

      static TMvMemo()
      {
         // Forces the unit's class constructor to run before TMvMemo is first used, so unit-level
         // initialization has finished by the time any instance exists.
         RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
      }
   }
}
