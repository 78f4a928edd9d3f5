/*
 * Hosts a Windows Forms control inside a VCL windowed control by re-parenting the hosted control's
 * native window into the container's window and keeping the two in step. Attaching goes through
 * the Control property to SetControl, which copies the control's size, Enabled and Visible onto
 * the container, subscribes to the control's change events and parents its window. CreateWnd
 * repeats the parenting whenever the container's own window is recreated. State flows both ways:
 * Resize and the CM handlers push the container's state to the control, while the WFC handlers
 * pull the control's state back. One flag per aspect (size, enabled, visible) is raised during
 * each transfer, so the echo from the other side is ignored instead of looping.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using System.Runtime.CompilerServices;

using Borland.Vcl;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.DesignIntf;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Delphi.Consts;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Variants;
using Borland.Delphi.Units;
using Borland.Delphi.SysUtils;
using Borland.Vcl.Units;

namespace DgdWinFormContainer
{
	[Borland.Delphi.TUnitName("DgdWinFormContainer")]
	public partial class TDgdWinFormContainer : TWinControl
	{
		/// <summary>
		/// Forces the type initializer of DgdWinFormContainer.Units.DgdWinFormContainer to run
		/// before this class is first used.
		/// </summary>
		static TDgdWinFormContainer()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DgdWinFormContainer.Units.DgdWinFormContainer).TypeHandle);
		}

		/// <summary>
		/// Equal values are ignored, so assigning the same control twice does not subscribe its
		/// handlers twice, and assigning null when nothing is attached does nothing. A new non-null
		/// control first has the previous control's handlers removed. Null removes the handlers and
		/// clears the field, but the old control's window is not re-parented back.
		/// </summary>
		internal void SetControl(System.Windows.Forms.Control AControl)
		{
			if (!Object.Equals(FControl, AControl))
			{
				if (AControl != null)
				{
					if (FControl != null)
					{
						FControl.LocationChanged -= WFCResize;
						FControl.SizeChanged -= WFCResize;
						FControl.EnabledChanged -= WFCEnabledChanged;
						FControl.VisibleChanged -= WFCVisibleChanged;
					}
					FControl = AControl;
					// The container keeps its own position but adopts the control's size; for
					// example, a container at (10,20) given a 200x100 control ends with bounds
					// (10,20,200,100).
					this.SetBounds(Left, Top, AControl.Width, AControl.Height);
					// The control is pinned to the container's origin because, once re-parented,
					// its coordinates are relative to the container's window.
					AControl.SetBounds(0, 0, AControl.Width, AControl.Height);
					Enabled = AControl.Enabled;
					Visible = AControl.Visible;
					// LocationChanged and SizeChanged both route to WFCResize, so moving the
					// control inside the container is turned into a move of the container.
					AControl.LocationChanged += WFCResize;
					AControl.SizeChanged += WFCResize;
					AControl.EnabledChanged += WFCEnabledChanged;
					AControl.VisibleChanged += WFCVisibleChanged;
					// Parenting comes last, once FControl is set, because UpdateControlParent
					// reads FControl.
					UpdateControlParent();
				}
				else
				{
					// Reached only with FControl non-null, since a null AControl with a null
					// FControl fails the inequality test above.
					FControl.LocationChanged -= WFCResize;
					FControl.SizeChanged -= WFCResize;
					FControl.EnabledChanged -= WFCEnabledChanged;
					FControl.VisibleChanged -= WFCVisibleChanged;
					FControl = AControl;
				}
			}
		}

		/// <summary>
		/// Makes the hosted control's native window a child of the container's window. The
		/// control's handle is created first because SetParent needs a real window on both sides.
		/// FControl must be non-null; both callers guarantee that.
		/// </summary>
		internal void UpdateControlParent()
		{
			if (!FControl.IsHandleCreated)
			{
				FControl.CreateControl();
			}
			Windows.SetParent(FControl.Handle, Handle);
			// Forces a repaint so the control draws itself in its new parent.
			FControl.Invalidate();
		}

		/// <summary>
		/// Stretches the hosted control over the container's client area after every resize of the
		/// container. The flag is raised so that the control's resulting SizeChanged, which lands
		/// in WFCResize, does not resize the container back.
		/// </summary>
		protected internal override void Resize()
		{
			base.Resize();
			if (!FSynchronizingSize && FControl != null)
			{
				FSynchronizingSize = true;
				try
				{
					// Client size rather than outer size, so the control fills only the area
					// inside the container's frame.
					FControl.SetBounds(0, 0, ClientWidth, ClientHeight);
				}
				finally
				{
					// Reset in finally so an exception from SetBounds cannot leave size
					// synchronisation switched off.
					FSynchronizingSize = false;
				}
			}
		}

		/// <summary>
		/// Without a hosted control, normal VCL scaling applies. With one, only the control is
		/// scaled by M/D and base.ChangeScale is skipped; the control's size change then reaches
		/// the container through WFCResize. Equal M and D skip scaling entirely, so M = D = 0 never
		/// reaches the division.
		/// </summary>
		protected internal override void ChangeScale(int M, int D)
		{
			if (FControl == null)
			{
				base.ChangeScale(M, D);
			}
			else if (M != D)
			{
				// Example: M = 120, D = 96 gives a factor of 1.25. D = 0 with a nonzero M gives
				// infinity, which throws OverflowException.
				double Factor = M / (double)D;
				if (double.IsInfinity(Factor) || double.IsNaN(Factor))
				{
					throw new OverflowException();
				}
				// A single factor scales the control equally in both directions.
				FControl.Scale((float)Factor);
			}
		}

		/// <summary>
		/// A recreated container window has a new handle, so the hosted control must be re-parented
		/// to it; otherwise it would stay attached to the destroyed window.
		/// </summary>
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			if (FControl != null)
			{
				UpdateControlParent();
			}
		}

		/// <summary>
		/// Reacts to the control moving or resizing by moving the container instead. The container
		/// shifts by the control's offset and takes its size, and the control is put back at 0,0.
		/// Example: container at (10,20) and control moved to (5,3) with size 300x200 gives
		/// container (15,23,300,200) and control (0,0,300,200).
		/// </summary>
		protected internal void WFCResize(System.Object Sender, System.EventArgs AArgs)
		{
			if (!FSynchronizingSize && FControl != null)
			{
				FSynchronizingSize = true;
				try
				{
					// This SetBounds also fires the container's Resize, which the raised flag
					// turns into a no-op.
					SetBounds(Left + FControl.Left, Top + FControl.Top, FControl.Width, FControl.Height);
					// Uses the container's outer Width and Height, unlike Resize, which uses the
					// client size.
					FControl.SetBounds(0, 0, Width, Height);
				}
				finally
				{
					FSynchronizingSize = false;
				}
			}
		}

		/// <summary>
		/// Copies the control's Enabled onto the container; the raised flag stops CMEnabledChanged
		/// from pushing the value straight back.
		/// </summary>
		protected internal void WFCEnabledChanged(System.Object Sender, System.EventArgs AArgs)
		{
			if (!FSynchronizingEnabled && FControl != null)
			{
				FSynchronizingEnabled = true;
				try
				{
					Enabled = FControl.Enabled;
				}
				finally
				{
					FSynchronizingEnabled = false;
				}
			}
		}

		/// <summary>
		/// Copies the control's Visible onto the container; the raised flag stops CMVisibleChanged
		/// from writing it back to the control.
		/// </summary>
		protected internal void WFCVisibleChanged(System.Object Sender, System.EventArgs AArgs)
		{
			if (!FSynchronizingVisible && FControl != null)
			{
				FSynchronizingVisible = true;
				try
				{
					Visible = FControl.Visible;
				}
				finally
				{
					FSynchronizingVisible = false;
				}
			}
		}

		/// <summary>
		/// Hidden from the property browser; the setter goes through SetControl so that event
		/// wiring and parenting happen.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.Windows.Forms.Control Control
		{
			get
			{
				return FControl;
			}
			set
			{
				SetControl(value);
			}
		}

		/// <summary>
		/// Pushes the container's Enabled to the hosted control unless WFCEnabledChanged is already
		/// copying in the other direction. The base handler runs in every case, so inherited
		/// processing of the message is kept.
		/// </summary>
		[MessageMethod(45068)]
		public virtual void CMEnabledChanged(ref TMessage Message)
		{
			if (!FSynchronizingEnabled && FControl != null)
			{
				FSynchronizingEnabled = true;
				try
				{
					FControl.Enabled = Enabled;
				}
				finally
				{
					FSynchronizingEnabled = false;
				}
			}
			base.CMEnabledChanged(ref Message);
		}

		/// <summary>
		/// Pushes the container's Visible to the hosted control unless WFCVisibleChanged is
		/// mid-copy. The base handler always runs afterwards.
		/// </summary>
		[MessageMethod(45067)]
		public virtual void CMVisibleChanged(ref TMessage Message)
		{
			if (!FSynchronizingVisible && FControl != null)
			{
				FSynchronizingVisible = true;
				try
				{
					FControl.Visible = Visible;
				}
				finally
				{
					FSynchronizingVisible = false;
				}
			}
			base.CMVisibleChanged(ref Message);
		}

		/// <summary>
		/// csAcceptsControls allows other VCL controls to be placed on the container.
		/// </summary>
		public TDgdWinFormContainer(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			ControlStyle |= TControlStyle.csAcceptsControls;
		}

		/// <summary>
		/// Disposed_ ensures teardown runs only once. Clearing FControl first makes the null checks
		/// in Resize and the sync handlers skip their work during base teardown.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FControl = null;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Re-declares the inherited Align as browsable. The getter and setter forward directly to
		/// base, as in the other re-declared properties below.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TAlign.alNone)]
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

		/// <summary>
		/// Plain pass-through to base.Anchors; the default is given as a raw short value.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)3)]
		public new TAnchors Anchors
		{
			[System.Runtime.CompilerServices.SpecialName]
			get
			{
				return base.Anchors;
			}
			[System.Runtime.CompilerServices.SpecialName]
			set
			{
				base.Anchors = value;
			}
		}

		/// <summary>
		/// Returns the base class's stored_Anchors result unchanged.
		/// </summary>
		public bool stored_Anchors()
		{
			return base.stored_Anchors();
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
		[System.ComponentModel.DefaultValue((short)(-12))]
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

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public new bool Visible
		{
			[System.Runtime.CompilerServices.SpecialName]
			get
			{
				return base.Visible;
			}
			[System.Runtime.CompilerServices.SpecialName]
			set
			{
				base.Visible = value;
			}
		}

		/// <summary>
		/// Returns the base class's stored_Visible result unchanged.
		/// </summary>
		public bool stored_Visible()
		{
			return base.stored_Visible();
		}

		/// <summary>
		/// The event properties from here on are re-exposed the same way. Their accessors are
		/// marked Synchronized, so each get or set locks this instance while it forwards to base.
		/// </summary>
		public new TAlignInsertBeforeEvent OnAlignInsertBefore
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnAlignInsertBefore;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnAlignInsertBefore = value;
			}
		}

		public new TAlignPositionEvent OnAlignPosition
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnAlignPosition;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnAlignPosition = value;
			}
		}

		public new TDockDropEvent OnDockDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDockDrop;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDockDrop = value;
			}
		}

		public new TDockOverEvent OnDockOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDockOver;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDockOver = value;
			}
		}

		public new TNotifyEvent OnEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEnter;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEnter = value;
			}
		}

		public new TNotifyEvent OnExit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnExit;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnExit = value;
			}
		}

		public new TGetSiteInfoEvent OnGetSiteInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnGetSiteInfo;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnGetSiteInfo = value;
			}
		}

		public new TKeyEvent OnKeyDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnKeyDown;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyDown = value;
			}
		}

		public new TKeyPressEvent OnKeyPress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnKeyPress;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyPress = value;
			}
		}

		public new TKeyEvent OnKeyUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnKeyUp;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyUp = value;
			}
		}

		public new TUnDockEvent OnUnDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnUnDock;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnUnDock = value;
			}
		}

		public new TCanResizeEvent OnCanResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnCanResize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnCanResize = value;
			}
		}

		public new TNotifyEvent OnClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnClick;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnClick = value;
			}
		}

		/// <summary>
		/// Also Synchronized, matching the event accessors, and returns the base result unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		public new TConstrainedResizeEvent OnConstrainedResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnConstrainedResize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnConstrainedResize = value;
			}
		}

		public new TContextPopupEvent OnContextPopup
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnContextPopup;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnContextPopup = value;
			}
		}

		public new TNotifyEvent OnDblClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDblClick;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDblClick = value;
			}
		}

		public new TDragDropEvent OnDragDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDragDrop;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragDrop = value;
			}
		}

		public new TDragOverEvent OnDragOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDragOver;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragOver = value;
			}
		}

		public new TEndDragEvent OnEndDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEndDock;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEndDock = value;
			}
		}

		public new TEndDragEvent OnEndDrag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEndDrag;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEndDrag = value;
			}
		}

		public new TMouseActivateEvent OnMouseActivate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseActivate;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseActivate = value;
			}
		}

		public new TMouseEvent OnMouseDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseDown;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseDown = value;
			}
		}

		public new TMouseMoveEvent OnMouseMove
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseMove;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseMove = value;
			}
		}

		public new TMouseEvent OnMouseUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseUp;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseUp = value;
			}
		}

		public new TMouseWheelEvent OnMouseWheel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseWheel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseWheel = value;
			}
		}

		public new TMouseWheelUpDownEvent OnMouseWheelDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseWheelDown;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseWheelDown = value;
			}
		}

		public new TMouseWheelUpDownEvent OnMouseWheelUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseWheelUp;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseWheelUp = value;
			}
		}

		public new TNotifyEvent OnResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnResize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnResize = value;
			}
		}

		public new TStartDockEvent OnStartDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnStartDock;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnStartDock = value;
			}
		}

		public new TStartDragEvent OnStartDrag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnStartDrag;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnStartDrag = value;
			}
		}

		/// <summary>
		/// The border and bevel settings from here on are forwarded to base unchanged and are made
		/// browsable.
		/// </summary>
		[DefaultValue((short)15)]
		[System.ComponentModel.Browsable(true)]
		public TBevelEdges BevelEdges
		{
			get
			{
				return base.BevelEdges;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.BevelEdges = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TBevelCut.bvRaised)]
		public TBevelCut BevelInner
		{
			get
			{
				return base.BevelInner;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.BevelInner = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TBevelCut.bvLowered)]
		public TBevelCut BevelOuter
		{
			get
			{
				return base.BevelOuter;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.BevelOuter = value;
			}
		}

		[System.ComponentModel.DefaultValue(TBevelKind.bkNone)]
		[System.ComponentModel.Browsable(true)]
		public new TBevelKind BevelKind
		{
			get
			{
				return base.BevelKind;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.BevelKind = value;
			}
		}

		[System.ComponentModel.DefaultValue(1)]
		[System.ComponentModel.Browsable(true)]
		public TBevelWidth BevelWidth
		{
			get
			{
				return base.BevelWidth;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.BevelWidth = value;
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public TBorderWidth BorderWidth
		{
			get
			{
				return base.BorderWidth;
			}
			set
			{
				base.BorderWidth = value;
			}
		}

		/// <summary>
		/// The hosted control, or null. Every use outside SetControl checks for null first, except
		/// UpdateControlParent, which is only called with it set.
		/// </summary>
		internal System.Windows.Forms.Control FControl;
		/// <summary>
		/// Each flag is true only while one direction of synchronisation for its aspect is running,
		/// and it is always cleared in a finally block.
		/// </summary>
		internal bool FSynchronizingSize;
		internal bool FSynchronizingEnabled;
		internal bool FSynchronizingVisible;
	}
}
