/*
 * A combo-box control bound to one field of a view through an IDelfViewBridge and driven by
 * commands from an IControlOwner. DoCommand with dccInitControl must come first: it stores the
 * owner and the bridge and gets the data handle, and most later calls use all three. UpdateState
 * reads the enabled and visible flags from the bridge through address-specific clones of that
 * handle. It applies them to the control and reports sequence, field number, lock state, bounds
 * and panel parent back to the owner. Print messages draw a framed box onto a device context
 * passed in the message. Comment, formula and params live in string lists the control owns; Assign
 * copies them and Destroy frees them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using ControlOwnerCommandParams;
using ControlOwnerUnit;
using CtlPanelUnit;
using CtlSru;
using CtlType;
using DelfControlCommandParams;
using DelfControlUnit;
using DelfViewBridgeUnit;
using SimpleObjects;

namespace CtlEnum
{
	[TUnitName("CtlEnum")]
	public partial class TEnumCtrl : TCustomComboBox, IDelfControl
	{
		/// <summary>
		/// Address used for the handle passed to SelectField on activation; DoRedraw reacts only to
		/// attributes equal to it.
		/// </summary>
		internal int FValueAddress;
		/// <summary>
		/// When greater than zero, the enabled state comes from the bridge even when it uses the
		/// DcEngine.
		/// </summary>
		internal int FEnabledAddress;
		/// <summary>
		/// When greater than zero, the visible state comes from the bridge even when it uses the
		/// DcEngine.
		/// </summary>
		internal int FVisibleAddress;
		internal int FSizeAddress;
		internal int FCurrentRowAddress;
		internal bool FContainsNothing;
		internal TLeftRight FAlignment;
		internal bool FAllowGrayed;
		/// <summary>
		/// Top offset of the printed box in CMViperPrint.
		/// </summary>
		internal int FBoxOffset;
		/// <summary>
		/// Width and height of the printed box; the constructor sets 13 by 13.
		/// </summary>
		internal TSize FBoxSize;
		internal IDelfViewBridge FDelfViewBridge;
		internal byte FColumnNo;
		internal TStringList FComment;
		internal IControlDataHandle FControlHandle;
		internal TStringList FFormula;
		/// <summary>
		/// Truncated to 16 bits when sent as the navigation sequence number.
		/// </summary>
		internal uint FEnterOrder;
		internal string FFieldName;
		internal IControlOwner FControlOwner;
		internal System.ComponentModel.Component FGroup;
		internal bool FIsActive;
		internal string FLongIdent;
		internal TStringList FParams;
		internal bool FReadOnly;
		/// <summary>
		/// Holds the normal hint while SetCtrlFOn shows the field name instead.
		/// </summary>
		internal string FSaveHint;
		/// <summary>
		/// Starts at 100 and takes the multiplier from each ChangeScale call.
		/// </summary>
		internal int FScaleFactor;
		internal TSRUCtrl FSru;
		internal bool FTabStop;
		internal string FTemplate;
		internal TTextStyle FTextStyle;

		internal void AdjustBounds()
		{
			
		}

		/// <summary>
		/// The low byte of LParam picks the mode. With 1, the control repaints itself with WParam
		/// as the paint argument. With 2, it draws a dotted frame with the field name. Any other
		/// value gives a solid frame with the frame text inside it. In modes other than 1 the
		/// canvas draws on the handle carried in WParam.
		/// </summary>
		[MessageMethod(12294)]
		public virtual void CMViperPrint(ref TMessage Message)
		{
			if ((byte) Message.LParam.ToInt32() == 1)
			{
				Perform(Borland.Vcl.Units.Messages.WM_PAINT, Message.WParam, IntPtr.Zero);
			}
			else
			{
				Canvas.Handle = Message.WParam;
				var rect = GetClientRect();
				// The box is FBoxSize tall from FBoxOffset down; for example, offset 2 and height
				// 13 give Top 2 and Bottom 15.
				rect.Top = FBoxOffset;
				rect.Bottom = FBoxSize.cy + rect.Top;
				// A left-justified box starts at the client's left edge; otherwise it sits flush
				// right, so a width of 100 and a box of 13 give Left 87.
				if (FAlignment == TLeftRight.taLeftJustify)
				{
					rect.Right = rect.Left + FBoxSize.cx;
				}
				else
				{
					rect.Left = rect.Right - FBoxSize.cx;
				}
				Canvas.Pen.Color = TColor.clBlack;
				Canvas.Brush.Style = TBrushStyle.bsClear;
				if ((byte) Message.LParam.ToInt32() == 2)
				{
					Canvas.Pen.Style = TPenStyle.psDot;
				}
				else
				{
					Canvas.Pen.Style = TPenStyle.psSolid;
				}
				Canvas.Rectangle(rect.Left, rect.Top, rect.Right, rect.Bottom);
				Canvas.Font.Color = TColor.clBlack;
				if ((byte) Message.LParam.ToInt32() == 2)
				{
					CtlType.Units.CtlType.SetStyleFormat(Canvas.Font, TextStyle);
					// A null field name is drawn with length 0, so DrawText gets no characters.
					Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, FFieldName, FFieldName == null ? 0 : FFieldName.Length,
						ref rect, Borland.Vcl.Units.Windows.DT_NOCLIP);
				}
				else
				{
					// Shrinks the box by 3 pixels on each side, so a 13 by 13 box leaves a 7 by 7
					// area for the text.
					Borland.Vcl.Units.Windows.InflateRect(ref rect, -3, -3);
					DrawFrameText(Canvas, rect, 0);
				}
				// Detaches the canvas so it keeps no handle taken from the message after it
				// returns.
				Canvas.Handle = IntPtr.Zero;
			}
		}

		internal void DrawFrameText(TCanvas ACanvas, [In] TRect Rect, int Row)
		{
			
		}

		/// <summary>
		/// Needs FControlHandle, which is set only by DoInitControl or the ControlHandle property.
		/// </summary>
		internal IControlDataHandle GetControlHandle(int Address)
		{
			return FControlHandle.Clone(Address);
		}

		/// <summary>
		/// Gives an empty string for an SRU code of zero or less, and the decimal code otherwise;
		/// 42 gives "42".
		/// </summary>
		internal string GetSruIdent()
		{
			string Result;
			Result = "";
			if (SRU.SRUCode > 0)
			{
				Result = Borland.Vcl.Units.SysUtils.IntToStr(SRU.SRUCode);
			}
			return Result;
		}

		/// <summary>
		/// Stream callback registered in DefineProperties; does nothing when no SRU object is set.
		/// </summary>
		internal void ReadSRUData(TStream Stream)
		{
			if (SRU != null)
			{
				SRU.ReadSRUData(Stream);
			}
		}

		/// <summary>
		/// Invalidates only when the value changes, so setting the same alignment causes no
		/// repaint.
		/// </summary>
		internal void SetAlignment(TLeftRight Value)
		{
			if (FAlignment != Value)
			{
				FAlignment = Value;
				Invalidate();
			}
		}

		/// <summary>
		/// Copies the contents into the owned list instead of keeping the reference, so the caller
		/// still owns Value.
		/// </summary>
		internal void SetComment(TStringList Value)
		{
			FComment.Assign(Value);
		}

		/// <summary>
		/// With true, the current hint is saved and the field name is shown as the hint; with
		/// false, the saved hint comes back.
		/// </summary>
		internal void SetCtrlFOn(bool CtrlFOn)
		{
			if (CtrlFOn)
			{
				FSaveHint = Hint;
				Hint = FieldName;
			}
			else
			{
				Hint = FSaveHint;
			}
		}

		internal void SetFieldName([In] string Value)
		{
			FFieldName = Value;
		}

		internal void SetFormula(TStringList Value)
		{
			FFormula.Assign(Value);
		}

		internal void SetParams(TStringList Value)
		{
			FParams.Assign(Value);
		}

		/// <summary>
		/// Applies the style to Font before AdjustBounds, so the bounds step sees the new font.
		/// </summary>
		internal void SetTextStyle(TTextStyle ATextStyle)
		{
			FTextStyle = ATextStyle;
			CtlType.Units.CtlType.SetStyleFormat(Font, FTextStyle);
			AdjustBounds();
		}

		/// <summary>
		/// Needs the owner and the bridge from DoInitControl, because the attribute getters read
		/// through the bridge. The field is reported as locked when it is disabled or hidden. The
		/// parameter object is freed right after DoCommand returns.
		/// </summary>
		internal void UpdateState()
		{
			Enabled = AttrEnabled;
			Visible = AttrVisible;
			var Param = new TSetNavigateInfoParam();
			Param.SequenceNo = (ushort) EnterOrder;
			Param.FieldNo = (ushort) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName);
			Param.Locked = !(Enabled && Visible);
			Param.TabStop = TabStop;
			Param.Bounds = BoundsRect;
			Param.Ctrl = this;
			// The panel number is 0 when the control has no panel parent.
			TControl PanelParent = TPanelCtrl.GetPanelParent(TPanelCtrl.MetaClass.Instance, this);
			if (PanelParent != null)
			{
				Param.PanelParent = (ushort) CtlType.Units.CtlType.GetFieldNoFromFieldName(((TPanelCtrl) PanelParent).FieldName);
			}
			else
			{
				Param.PanelParent = 0;
			}
			FControlOwner.DoCommand(TControlOwnerCommand.cocSetNavigateInfo, Param);
			Param.Free();
		}

		internal void WriteSRUData(TStream Stream)
		{
			if (SRU != null)
			{
				SRU.WriteSRUData(Stream);
			}
		}

		/// <summary>
		/// Returns true only for a redraw that matches ValueAddress, or for dccIsEnabled while the
		/// control is enabled. Every other command returns false, and commands not listed are
		/// ignored.
		/// </summary>
		internal bool DoCommand(TDelfControlCommand aCommand, object Param)
		{
			bool Result = false;
			switch (aCommand)
			{
				case TDelfControlCommand.dccActivateControl:
				{
					DoActivateControl((TActivateControlParam) Param);
					break;
				}
				case TDelfControlCommand.dccInitControl:
				{
					DoInitControl((TInitControlParam) Param);
					break;
				}
				case TDelfControlCommand.dccRedraw:
				{
					Result = DoRedraw((TRedrawParam) Param);
					break;
				}
				case TDelfControlCommand.dccFeSetFieldVisible:
				case TDelfControlCommand.dccFeSetFieldEnabled:
				{
					UpdateState();
					break;
				}
				case TDelfControlCommand.dccShowFieldInfo:
				{
					SetCtrlFOn(((TBooleanObject) Param).Value);
					break;
				}
				// Writes the SRU code into the caller's integer object; this relies on SRU being
				// set.
				case TDelfControlCommand.dccGetSrukod:
				{
					((TIntegerObject) Param).Value = SRU.SRUCode;
					break;
				}
				case TDelfControlCommand.dccIsEnabled:
				{
					Result = Enabled;
					break;
				}
			}
			return Result;
		}

		bool IDelfControl.DoCommand(TDelfControlCommand aCommand, object Param)
		{
			return DoCommand(aCommand, Param);
		}

		internal object GetInstance()
		{
			return this;
		}

		object IDelfControl.GetInstance()
		{
			return GetInstance();
		}

		internal int GetFieldNo()
		{
			return CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName);
		}

		int IDelfControl.GetFieldNo()
		{
			return GetFieldNo();
		}

		/// <summary>
		/// The owner and the bridge are stored before the handle is fetched, and UpdateState runs
		/// last because it needs all three.
		/// </summary>
		internal void DoInitControl(TInitControlParam Param)
		{
			FControlOwner = Param.ControlOwner;
			FDelfViewBridge = Param.DelfViewBridge;
			FControlHandle = FDelfViewBridge.GetControlHandle((ushort) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName));
			UpdateState();
			Cursor = Borland.Vcl.Units.Controls.crArrow;
		}

		/// <summary>
		/// Focuses the control, tells the bridge to select the field through the value-address
		/// handle, and reports this control back as the one to focus.
		/// </summary>
		internal void DoActivateControl(TActivateControlParam Param)
		{
			SetFocus();
			FDelfViewBridge.SelectField(GetControlHandle(ValueAddress),
				(uint) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName));
			Param.ControlToFocus = this;
		}

		internal bool DoRedraw(TRedrawParam Param)
		{
			bool Result = Param.BinMsgArgObj.BinPath.Attribute == ValueAddress;
			if (Result)
			{
				UpdateState();
			}
			return Result;
		}

		/// <summary>
		/// Keeps only the multiplier M; the divisor D is not stored.
		/// </summary>
		protected internal override void ChangeScale(int M, int D)
		{
			base.ChangeScale(M, D);
			FScaleFactor = M;
			AdjustBounds();
		}

		/// <summary>
		/// SRUData is written only when the SRU code is positive; loading goes through ReadSRUData.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineBinaryProperty("SRUData", new TStreamProc(ReadSRUData), new TStreamProc(WriteSRUData),
				FSru.SRUCode > 0);
		}

		/// <summary>
		/// Every mouse press goes to Clicked, and base MouseDown is not called.
		/// </summary>
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			Clicked(this);
		}

		/// <summary>
		/// Reads flag 2 from the bridge when an enabled address is set or the bridge does not use
		/// the DcEngine; otherwise it returns the control's own Enabled value. With address 0 and
		/// no DcEngine, the handle cloned for address 0 is read.
		/// </summary>
		protected internal bool GetAttrEnabled()
		{
			bool Result;
			if ((FEnabledAddress > 0) || (!FDelfViewBridge.UsesDcEngine()))
			{
				Result = FDelfViewBridge.FlagOn(GetControlHandle(EnabledAddress), 2);
			}
			else
			{
				Result = Enabled;
			}
			return Result;
		}

		/// <summary>
		/// Works the same way as GetAttrEnabled, using the visible address and flag 4.
		/// </summary>
		protected internal bool GetAttrVisible()
		{
			bool Result;
			if ((FVisibleAddress > 0) || (!FDelfViewBridge.UsesDcEngine()))
			{
				Result = FDelfViewBridge.FlagOn(GetControlHandle(VisibleAddress), 4);
			}
			else
			{
				Result = Visible;
			}
			return Result;
		}

		/// <summary>
		/// The control gets a parent only when the owner is a windowed control. It starts at 13 by
		/// 13 with all addresses 0, so its attributes come from the bridge only while the bridge
		/// does not use the DcEngine.
		/// </summary>
		public TEnumCtrl(System.ComponentModel.Component AnOwner) : base(AnOwner)
		{
			if (AnOwner is TWinControl)
			{
				Parent = AnOwner as TWinControl;
			}
			FComment = new TStringList();
			FFormula = new TStringList();
			FParams = new TStringList();
			SRU = new TSRUCtrl();
			Color = TColor.clWindow;
			FBoxSize.cx = 13;
			FBoxSize.cy = 13;
			FScaleFactor = 100;
			Height = 13;
			Width = 13;
			SetTextStyle(TTextStyle.tsNormal);
			FIsActive = false;
			Tag = (sbyte) 25;
			FSaveHint = "";
			FValueAddress = 0;
			FEnabledAddress = 0;
			FVisibleAddress = 0;
			FCurrentRowAddress = 0;
		}

		/// <summary>
		/// The Disposed_ guard means repeated calls free the owned lists and the SRU object only
		/// once.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FComment.Free();
				FFormula.Free();
				FParams.Free();
				SRU.Free();
				FControlHandle = null;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Another TEnumCtrl is copied field by field, with lists copied by content. The field
		/// name, addresses, SRU, owner and handle are not copied. Any other source goes to base
		/// Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TEnumCtrl)
			{
				CtlType.Units.CtlType.AssignControl(this, Source as TControl);
				var DStore = Source as TEnumCtrl;
				FAlignment = DStore.Alignment;
				FAllowGrayed = DStore.AllowGrayed;
				FBoxSize = DStore.FBoxSize;
				FComment.Assign(DStore.Comment);
				FContainsNothing = DStore.ContainsNothing;
				FEnterOrder = DStore.EnterOrder;
				FTemplate = DStore.Template;
				FFormula.Assign(DStore.Formula);
				FLongIdent = DStore.LongIdent;
				FParams.Assign(DStore.Params);
				FReadOnly = DStore.ReadOnly;
				FTabStop = DStore.TabStop;
				FTextStyle = DStore.TextStyle;
				Enabled = DStore.Enabled;
				Font = DStore.Font;
				Visible = DStore.Visible;
			}
			else
			{
				base.Assign(Source);
			}
		}

		public void Clicked(object Sender)
		{
			
		}

		public void DrawFrame(TCanvas ACanvas, TRect Rect, int Row)
		{
			
		}

		/// <summary>
		/// The lists are added as objects by reference, so editing them changes this control.
		/// </summary>
		public void GetDelfProperties(TStringList DelfPropList)
		{
			DelfPropList.Clear();
			DelfPropList.AddObject("Formula", FFormula);
			DelfPropList.AddObject("Params", FParams);
			DelfPropList.AddObject("Comment", FComment);
		}

		/// <summary>
		/// Queues the navigation for the owner instead of calling it directly.
		/// </summary>
		public void Navigate(TNavigateDirection NavigateDirection)
		{
			TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocNavigate,
				new TNavigateParam((ushort) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName), NavigateDirection));
		}

		/// <summary>
		/// Does nothing until DoInitControl has set the bridge.
		/// </summary>
		public void ProcessField()
		{
			if (FDelfViewBridge != null)
			{
				FDelfViewBridge.ProcessField((uint) CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName));
			}
		}

		[Browsable(false)]
		public byte ColumnNo
		{
			get
			{
				return FColumnNo;
			}
			set
			{
				FColumnNo = value;
			}
		}

		[Browsable(false)]
		public IControlDataHandle ControlHandle
		{
			get
			{
				return FControlHandle;
			}
			set
			{
				FControlHandle = value;
			}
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

		public bool stored_Font()
		{
			return base.stored_Font();
		}

		[Browsable(false)]
		public System.ComponentModel.Component Group
		{
			get
			{
				return FGroup;
			}
			set
			{
				FGroup = value;
			}
		}

		[Browsable(false)]
		public string SruIdent
		{
			get
			{
				return GetSruIdent();
			}
		}

		[Browsable(false)]
		public bool AttrEnabled
		{
			get
			{
				return GetAttrEnabled();
			}
		}

		[Browsable(false)]
		public bool AttrVisible
		{
			get
			{
				return GetAttrVisible();
			}
		}

		public string GetIdent()
		{
			return FFieldName;
		}

		/// <summary>
		/// Clears the list and then fills it with a fixed set of property names.
		/// </summary>
		[TMethod(4u)]
		public static void GetProperties(MetaClass Self, TStringList PropList)
		{
			PropList.Clear();
			PropList.Add("Comment");
			PropList.Add("Enabled");
			PropList.Add("Formula");
			PropList.Add("Params");
			PropList.Add("LongIdent");
			PropList.Add("Template");
			PropList.Add("Visible");
		}

		[TMethod(4u)]
		public static void GetTemplateProperties(MetaClass Self, TStringList Properties)
		{
			Properties.Clear();
			Properties.Add("Enabled");
			Properties.Add("ReadOnly");
		}

		public void SetGroup(System.ComponentModel.Component AGroup)
		{
			FGroup = AGroup;
		}

		[Browsable(true)]
		[DefaultValue((short) 0)]
		public TLeftRight Alignment
		{
			get
			{
				return FAlignment;
			}
			set
			{
				SetAlignment(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short) 0)]
		public bool AllowGrayed
		{
			get
			{
				return FAllowGrayed;
			}
			set
			{
				FAllowGrayed = value;
			}
		}

		[Browsable(true)]
		public TStringList Comment
		{
			get
			{
				return FComment;
			}
			set
			{
				SetComment(value);
			}
		}

		[Browsable(true)]
		public bool ContainsNothing
		{
			get
			{
				return FContainsNothing;
			}
			set
			{
				FContainsNothing = value;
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

		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		[Browsable(true)]
		public uint EnterOrder
		{
			get
			{
				return FEnterOrder;
			}
			set
			{
				FEnterOrder = value;
			}
		}

		[Browsable(true)]
		public string FieldName
		{
			get
			{
				return FFieldName;
			}
			[param: In]
			set
			{
				SetFieldName(value);
			}
		}

		[Browsable(true)]
		public TStringList Formula
		{
			get
			{
				return FFormula;
			}
			set
			{
				SetFormula(value);
			}
		}

		[Browsable(true)]
		public string LongIdent
		{
			get
			{
				return FLongIdent;
			}
			set
			{
				FLongIdent = value;
			}
		}

		[Browsable(true)]
		public TStringList Params
		{
			get
			{
				return FParams;
			}
			set
			{
				SetParams(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short) 0)]
		public bool ReadOnly
		{
			get
			{
				return FReadOnly;
			}
			set
			{
				FReadOnly = value;
			}
		}

		[Browsable(true)]
		public TSRUCtrl SRU
		{
			get
			{
				return FSru;
			}
			set
			{
				FSru = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short) 0)]
		public bool TabStop
		{
			get
			{
				return FTabStop;
			}
			set
			{
				FTabStop = value;
			}
		}

		/// <summary>
		/// The setter converts through Convert.ToInt32, so a non-numeric string throws.
		/// </summary>
		[Variant]
		[Browsable(true)]
		public new object Tag
		{
			[return: Variant]
			get
			{
				return base.Tag;
			}
			[param: Variant]
			set
			{
				base.Tag = global::System.Convert.ToInt32(value);
			}
		}

		[Browsable(true)]
		public string Template
		{
			get
			{
				return FTemplate;
			}
			set
			{
				FTemplate = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short) 6)]
		public TTextStyle TextStyle
		{
			get
			{
				return FTextStyle;
			}
			set
			{
				SetTextStyle(value);
			}
		}

		[TCaption]
		[Browsable(true)]
		public string Text
		{
			[return: TCaption]
			get
			{
				return base.Text;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Text = value;
			}
		}

		[Browsable(true)]
		public TStrings Items
		{
			get
			{
				return base.Items;
			}
			[param: In]
			set
			{
				base.Items = value;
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

		public bool stored_Visible()
		{
			return base.stored_Visible();
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int SizeAddress
		{
			get
			{
				return FSizeAddress;
			}
			set
			{
				FSizeAddress = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int ValueAddress
		{
			get
			{
				return FValueAddress;
			}
			set
			{
				FValueAddress = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int EnabledAddress
		{
			get
			{
				return FEnabledAddress;
			}
			set
			{
				FEnabledAddress = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int VisibleAddress
		{
			get
			{
				return FVisibleAddress;
			}
			set
			{
				FVisibleAddress = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int CurrentRowAddress
		{
			get
			{
				return FCurrentRowAddress;
			}
			set
			{
				FCurrentRowAddress = value;
			}
		}
	}
}
