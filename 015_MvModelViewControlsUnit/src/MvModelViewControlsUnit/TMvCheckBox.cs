/*
 * Binds a check box to one model node that a TView resolves from the control's address. The node
 * is either a TBoolMd, which supplies a checked value plus a tri-state, or a TStrMd, whose text is
 * compared with ModelTrueText and written as ModelTrueText or ModelFalseText. Values flow into the
 * box through GetValueFromModel, which runs on focus entry, on reconnecting, on an address change
 * and on ModelChanged notices. They flow back through SetValueToModel, called from Click,
 * StopEditing and the Value getter. The shared FInUpdateFromModel flag keeps the two directions
 * apart, and every transfer does nothing while FView is null, so ReconnectToView has to run first.
 */
namespace MvModelViewControlsUnit
{
using Borland.Vcl;
using System;
using System.Windows.Forms;
using MvModelUnit;
using MvViewUnit;

	[Borland.Delphi.TUnitName("MvModelViewControlsUnit")]
	public partial class TMvCheckBox : TCustomCheckBox, IMvControl
	{
		/// <summary>
		/// Address of the bound node relative to the view; SetAddress keeps it trimmed, and it is
		/// joined to the view's own address through ConcatAddress before every lookup.
		/// </summary>
		internal string FAddress;
		/// <summary>
		/// A TStrMd value must equal this text, ignoring case, for the box to be checked; it is
		/// also the text written for true.
		/// </summary>
		internal string FModelTrueText;
		/// <summary>
		/// Text written to a TStrMd node for false; loading never compares against it, so any text
		/// other than ModelTrueText reads as unchecked.
		/// </summary>
		internal string FModelFalseText;
		/// <summary>
		/// True while model values are being copied into the box, so that Click ignores the
		/// resulting state changes instead of echoing them back to the model.
		/// </summary>
		internal bool FInUpdateFromModel;
		internal bool FUseCaptionAsLabelText;
		/// <summary>
		/// The single handler that CMExit raises after the inherited exit handling.
		/// </summary>
		internal TNotifyEvent FOnPostExit;

		/// <summary>
		/// Copies the bound node into the box. Nothing happens when there is no view, when the
		/// address resolves to no node, or when the node is neither a TBoolMd nor a TStrMd.
		/// </summary>
		internal void GetValueFromModel()
		{
			TMd lModel;
			if (FView != null)
			{
				lModel = FView.GetModel(FView.ConcatAddress(FAddress));
				if (lModel != null)
				{
					if (lModel is TBoolMd)
					{
						// The previous flag value is saved so a nested call leaves it set for the
						// outer caller; the finally clears it only when it was clear on entry.
						bool FInUpdateFromModelSave = FInUpdateFromModel;
						try
						{
							FInUpdateFromModel = true;
							// State is applied after Checked, so the model's State is what the box
							// ends with.
							if (this.Checked != (lModel as TBoolMd).Value)
							{
								this.Checked = (lModel as TBoolMd).Value;
							}
							if (lModel is TBoolMd)
							{
								if (this.State != (lModel as TBoolMd).State)
								{
									this.State = (lModel as TBoolMd).State;
								}
							}
						}
						finally
						{
							if (!FInUpdateFromModelSave)
							{
								FInUpdateFromModel = false;
							}
						}
					}
					else
					{
						if (lModel is TStrMd)
						{
							string lValue = (lModel as TStrMd).Value;
							// Case-insensitive comparison: with ModelTrueText "Yes", a model value
							// of "YES" or "yes" checks the box, and any other text unchecks it.
							bool lTmp = Borland.Vcl.Units.SysUtils.AnsiSameText(lValue, FModelTrueText);
							if (this.Checked != lTmp)
							{
								bool FInUpdateFromModelSave = FInUpdateFromModel;
								try
								{
									FInUpdateFromModel = true;
									// Flipping is enough because this branch is only reached when
									// Checked differs from lTmp, so the flip always lands on lTmp.
									this.Checked = !this.Checked;
								}
								finally
								{
									if (!FInUpdateFromModelSave)
									{
										FInUpdateFromModel = false;
									}
								}
							}
						}
					}
				}

			}
		}

		/// <summary>
		/// Pushes both the checked value and the tri-state to the model. SetState only affects
		/// TBoolMd nodes, so a TStrMd node receives only the true or false text.
		/// </summary>
		internal void SetValueToModel()
		{
			SetValue(this.Checked);
			SetState(this.State);
		}

		/// <summary>
		/// Explicit IMvControl member that forwards to the internal write-back.
		/// </summary>
		void IMvControl.SetValueToModel()
		{
			this.SetValueToModel();
		}

		/// <summary>
		/// Trims the new address and compares it with the current one, treating null as empty, so
		/// setting the same address again does nothing. While designing or loading, only the field
		/// is stored; Loaded performs the reconnection once the component has been read.
		/// </summary>
		internal void SetAddress(string Address)
		{
			Address = Borland.Vcl.Units.SysUtils.Trim(Address);
			if (string.Equals(FAddress ?? "", Address ?? "") != true)
			{
				FAddress = Address;
				if ((TComponentHelper.get_ComponentState(this).Contains(TComponentState.csDesigning) != true)
				&& (TComponentHelper.get_ComponentState(this).Contains(TComponentState.csLoading) != true))
				{
					// The control re-registers with the view under the new address before the
					// value is reloaded from the node that address now points at.
					ReconnectToView(FView);
					GetValueFromModel();
				}
			}
		}

		/// <summary>
		/// While the box has focus, the current Checked value is first written to the model, so
		/// reading Value also commits a pending edit; the returned value is always the box's own
		/// Checked.
		/// </summary>
		internal bool GetValue()
		{
			if (this.Focused() != false)
			{
				this.SetValue(this.Checked);
			}
			return this.Checked;
		}

		/// <summary>
		/// Writes a boolean to the bound node, skipped at design time or without a view. A TBoolMd
		/// is only assigned when the value differs, while a TStrMd is always assigned; for example,
		/// true with ModelTrueText "Y" writes "Y", and false with ModelFalseText "N" writes "N".
		/// </summary>
		internal void SetValue(bool Value)
		{
			if (TComponentHelper.get_ComponentState(this).Contains(TComponentState.csDesigning) != true
			)
			{
				if (FView != null)
				{
					TMd lModel;
					IAddress lAddress = FView.ConcatAddress(FAddress);
					lModel = FView.GetModel(lAddress);
					if (lModel != null)
					{
						if (lModel is TBoolMd)
						{
							if ((lModel as TBoolMd).Value != Value)
							{
								(lModel as TBoolMd).Value = Value;
							}
						}
						else
						{
							if (lModel is TStrMd)
							{
								(lModel as TStrMd).Value = (Value == true ? FModelTrueText : FModelFalseText);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the box's tri-state to a TBoolMd node, and only when it differs; nodes of other
		/// types are left alone.
		/// </summary>
		internal void SetState(TCheckBoxState aValue)
		{
			if (TComponentHelper.get_ComponentState(this).Contains(TComponentState.csDesigning) != true
			)
			{
				if (FView != null)
				{
					TMd lModel;
					IAddress lAddress = FView.ConcatAddress(FAddress);
					lModel = FView.GetModel(lAddress);
					if (lModel != null)
					{
						if (lModel is TBoolMd)
						{
							if ((lModel as TBoolMd).State != aValue)
							{
								(lModel as TBoolMd).State = aValue;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Commits the box's value to the model only while the box has focus; clicks made earlier
		/// have already been written through Click.
		/// </summary>
		internal void StopEditing()
		{
			if (this.Focused() != false)
			{
				this.SetValueToModel();
			}
		}

		void IMvControl.StopEditing()
		{
			this.StopEditing();
		}

		/// <summary>
		/// Runs the inherited exit handling first and then raises OnPostExit, so the handler sees
		/// the control after the normal exit has finished.
		/// </summary>
		[Borland.Delphi.MessageMethod(WindowMessages.CM_EXIT)]
		public virtual void CMExit(ref TWMNoParams Message)
		{
			base.CMExit(ref Message);
			if (FOnPostExit != null)
			{
				FOnPostExit(this);
			}
		}

		/// <summary>
		/// Reconnects once the component has been read, because SetAddress skips reconnection while
		/// loading; at design time nothing is connected.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			if (TComponentHelper.get_ComponentState(this).Contains(TComponentState.csDesigning) != true
			)
			{
				ReconnectToView(FView);
			}
		}

		/// <summary>
		/// Refreshes the box from the model before the inherited enter handling runs, so an OnEnter
		/// handler sees the current model value.
		/// </summary>
		protected internal override void DoEnter()
		{
			GetValueFromModel();
			base.DoEnter();
		}

		/// <summary>
		/// Only forwards to the inherited key handling.
		/// </summary>
		[Borland.Delphi.MessageMethod(WindowMessages.CN_KEYDOWN)]
		public virtual void CNKeyDown(ref TWMKey Message)
		{
			base.CNKeyDown(ref Message);
		}

		/// <summary>
		/// A click caused by copying model values in is swallowed entirely, so neither the model
		/// write nor the inherited handling with its OnClick runs. A user click writes Checked and
		/// State to the model before OnClick fires, so handlers read the updated model.
		/// </summary>
		protected internal override void Click()
		{
			if (!FInUpdateFromModel)
			{
				SetValueToModel();
				base.Click();
			}
		}

		/// <summary>
		/// Drops the view reference when that view is removed, so later calls find no view and do
		/// nothing rather than reaching the removed component.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation.Equals(TOperation.opRemove) && object.Equals(AComponent, FView))
			{
				FView = null;
			}
		}

		/// <summary>
		/// Starts with no view and with empty true and false texts; ReconnectToView finds the view
		/// later.
		/// </summary>
		public TMvCheckBox (System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FView = null;
			FModelTrueText = "";
			FModelFalseText = "";
			FInUpdateFromModel = false;
			FUseCaptionAsLabelText = false;
		}

		/// <summary>
		/// Disposed_ makes repeated calls do nothing. Before the inherited destruction, the control
		/// unregisters from its view and cancels the free notification, so the view stops calling
		/// back into it.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				if (FView != null)
				{
					FView.UnregisterMvControl(this);
					FView.RemoveFreeNotification(this);
					FView = null;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reacts to a change notice from the view. The message address is cut to the length of
		/// this control's full address and compared with it, so a change at the bound node or below
		/// it triggers a reload. Example: when bound to "Order.Paid", a message for "Order.Paid"
		/// matches, while one for "Order" stays "Order" after cutting and does not match.
		/// </summary>
		public virtual void ModelChanged(IObserverMessage Msg)
		{
			IAddress lAddress;
			string lHead;
			string lTail;
			if (this.FView != null)
			{
				// No refresh happens while this control is being destroyed.
				if (TComponentHelper.get_ComponentState(this).Contains(TComponentState.csDestroying) != true
				)
				{
					lAddress = FView.ConcatAddress(FAddress);
					lHead = lAddress.GetAsString() ?? "";
					lTail = Msg.GetAddress().GetAsString() ?? "";
					lTail = lTail.Substring(0, Math.Min(lHead.Length, lTail.Length));
					// Only value changes count, and an empty own address never reloads.
					if ((string.IsNullOrEmpty(FAddress) == false) && lHead.Equals(lTail) && (Msg.GetEvent().Equals(TObserverEvent.oeValueChanged)))
					{
						GetValueFromModel();
					}
				}
			}
		}

		/// <summary>
		/// Moves the registration to aView, or to a view found by TView.FindView when aView is null
		/// or is already being destroyed, and then loads the model value.
		/// </summary>
		public void ReconnectToView([System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] TView aView)
		{
			// OnClick is detached for the whole reconnection so that loading a value cannot reach
			// the user's click handler; the finally restores it even if registration throws.
			var FOnClickSave = this.get_OnClick();
			this.set_OnClick(null);
			try
			{
				if (aView != null)
				{
					if (aView.ComponentState.Contains(TComponentState.csDestroying) != false
					)
					{
						aView = null;
					}
				}
				// Leaves the previous view first so that it stops notifying this control.
				if (FView != null)
				{
					FView.UnregisterMvControl(this);
					FView.RemoveFreeNotification(this);
				}
				if (aView == null)
				{
					FView = TView.FindView(TView.am.es, this);
				}
				else
				{
					FView = aView;
				}
				if (FView != null)
				{
					// FreeNotification makes the view call Notification when it goes away, and
					// Notification then clears FView.
					FView.RegisterMvControl(this, FAddress, false);
					FView.FreeNotification(this);
					GetValueFromModel();
				}
			}
			finally
			{
				this.set_OnClick(FOnClickSave);
			}
		}

		/// <summary>
		/// Reading Value can write to the model through GetValue while the box is focused; setting
		/// it writes to the model through SetValue and does not itself change Checked.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool Value
		{
			get { return GetValue(); }
			set { SetValue(value); }
		}
		/// <summary>
		/// The inherited members below are redeclared with new only to change their designer
		/// attributes; each getter and setter forwards to the base member.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TBasicAction Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				base.Action = value;
			}
		}
		/// <summary>
		/// TLeftRight and TAlignment are converted by a plain cast, so the ordinal values of the
		/// two enums must line up.
		/// </summary>
		[System.ComponentModel.DefaultValue(TLeftRight.taRightJustify)]
		[System.ComponentModel.Browsable(true)]
		public new TLeftRight Alignment
		{
			get
			{
				return (TLeftRight)base.Alignment;
			}
			set
			{
				base.Alignment = (TAlignment)value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(false)]
		public new bool AllowGrayed
		{
			get
			{
				return base.AllowGrayed;
			}
			set
			{
				base.AllowGrayed = value;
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
		/// <summary>
		/// Each stored_ method forwards the base decision on whether its property is written when
		/// the form is saved.
		/// </summary>
		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		public new TBiDiMode BiDiMode
		{
			get
			{
				return base.BiDiMode;
			}
			set
			{
				base.BiDiMode = value;
			}
		}
		public new bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}
		public new string Caption
		{
			get
			{
				return base.Caption;
			}
			set
			{
				base.Caption = value;
			}
		}
		public new bool stored_Caption()
		{
			return base.stored_Caption();
		}
		public new bool Checked
		{
			get
			{
				return base.Checked;
			}
			set
			{
				base.Checked = value;
			}
		}
		public new bool stored_Checked()
		{
			return base.stored_Checked();
		}
		public new TColor Color
		{
			get
			{
				return base.Color;
			}
			set
			{
				base.Color = value;
			}
		}
		public new bool stored_Color()
		{
			return base.stored_Color();
		}
		[System.ComponentModel.Browsable(true)]
		public new TSizeConstraints Constraints
		{
			get
			{
				return base.Constraints;
			}
			set
			{
				base.Constraints = value;
			}
		}
		public new bool Ctl3D
		{
			get
			{
				return base.Ctl3D;
			}
			set
			{
				base.Ctl3D = value;
			}
		}
		public new bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TCursor.crDrag)]
		public new TCursor DragCursor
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
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TDragKind.dkDrag)]
		public new TDragKind DragKind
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
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TDragMode.dmManual)]
		public new TDragMode DragMode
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
		public new TFont Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}
		public new bool stored_Font()
		{
			return base.stored_Font();
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public new bool ParentBiDiMode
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
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public new bool ParentColor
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
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public new bool ParentCtl3D
		{
			get
			{
				return base.ParentCtl3D;
			}
			set
			{
				base.ParentCtl3D = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public new bool ParentFont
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
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public new bool ParentShowHint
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
		[System.ComponentModel.Browsable(true)]
		public new TPopupMenu PopupMenu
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
		public new bool ShowHint
		{
			get
			{
				return base.ShowHint;
			}
			set
			{
				base.ShowHint = value;
			}
		}
		public new bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		/// <summary>
		/// The tri-state that SetState writes to TBoolMd nodes and that GetValueFromModel reads
		/// back from them.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TCheckBoxState.cbUnchecked)]
		public new TCheckBoxState State
		{
			get
			{
				return base.State;
			}
			set
			{
				base.State = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) -1)]
		public new TTabOrder TabOrder
		{
			get
			{
				return base.TabOrder;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public new bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		public new bool stored_Visible()
		{
			return base.stored_Visible();
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(false)]
		public new bool WordWrap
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
		/// Setting Address goes through SetAddress, which trims the value and reconnects when it
		/// changes outside design and loading.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new string Address
		{
			get 
			{ 
				return FAddress; 
			}
			set 
			{
				SetAddress(value);
			}
		}
		/// <summary>
		/// Changing ModelTrueText does not reload the box; the new text applies from the next
		/// transfer.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new string ModelTrueText
		{
			get
			{
				return FModelTrueText;
			}
			set
			{
				FModelTrueText = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new string ModelFalseText
		{
			get
			{
				return FModelFalseText;
			}
			set
			{
				FModelFalseText = value;
			}
		}
		/// <summary>
		/// The event holds one handler: add overwrites any previous handler, and remove clears it
		/// only when the given handler is the current one.
		/// </summary>
		public event TNotifyEvent OnPostExit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{set_OnPostExit(value);}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{if (FOnPostExit == value) set_OnPostExit(null);}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPostExit()
		{
			return FOnPostExit;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPostExit(TNotifyEvent Value)
		{
			FOnPostExit = Value;
		}
		/// <summary>
		/// ReconnectToView uses this accessor and set_OnClick to detach and restore the click
		/// handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			return base.stored_OnClick();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TContextPopupEvent get_OnContextPopup()
		{
			return base.OnContextPopup;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.OnContextPopup = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDragDropEvent get_OnDragDrop()
		{
			return base.OnDragDrop;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDragDrop(TDragDropEvent Value)
		{
			base.OnDragDrop = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDragOverEvent get_OnDragOver()
		{
			return base.OnDragOver;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDragOver(TDragOverEvent Value)
		{
			base.OnDragOver = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDock()
		{
			return base.OnEndDock;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEndDock(TEndDragEvent Value)
		{
			base.OnEndDock = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDrag()
		{
			return base.OnEndDrag;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEndDrag(TEndDragEvent Value)
		{
			base.OnEndDrag = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnEnter()
		{
			return base.OnEnter;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEnter(TNotifyEvent Value)
		{
			base.OnEnter = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnExit()
		{
			return base.OnExit;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnExit(TNotifyEvent Value)
		{
			base.OnExit = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyDown()
		{
			return base.OnKeyDown;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyDown(TKeyEvent Value)
		{
			base.OnKeyDown = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyPressEvent get_OnKeyPress()
		{
			return base.OnKeyPress;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.OnKeyPress = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyUp()
		{
			return base.OnKeyUp;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyUp(TKeyEvent Value)
		{
			base.OnKeyUp = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseDown()
		{
			return base.OnMouseDown;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseDown(TMouseEvent Value)
		{
			base.OnMouseDown = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseMoveEvent get_OnMouseMove()
		{
			return base.OnMouseMove;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseMove(TMouseMoveEvent Value)
		{
			base.OnMouseMove = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseUp()
		{
			return base.OnMouseUp;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseUp(TMouseEvent Value)
		{
			base.OnMouseUp = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TStartDockEvent get_OnStartDock()
		{
			return base.OnStartDock;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnStartDock(TStartDockEvent Value)
		{
			base.OnStartDock = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TStartDragEvent get_OnStartDrag()
		{
			return base.OnStartDrag;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnStartDrag(TStartDragEvent Value)
		{
			base.OnStartDrag = Value;
		}
		/// <summary>
		/// Runs the unit's class constructor so that its initialization has happened before any
		/// TMvCheckBox is used.
		/// </summary>
		static TMvCheckBox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
		}
		[System.ComponentModel.Browsable(true)]
		public bool UseCaptionAsLabelText
		{
			get
			{
				return FUseCaptionAsLabelText;
			}
			set
			{
				FUseCaptionAsLabelText = value;
			}
		}
		/// <summary>
		/// Forwards to the base; GetValue and StopEditing use it to decide whether to commit the
		/// box's value to the model.
		/// </summary>
		public override bool Focused()
		{
			return base.Focused();
		}
	}
}
