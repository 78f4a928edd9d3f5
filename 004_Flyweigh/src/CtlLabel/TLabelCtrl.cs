/*
 * Implements a graphic label control that draws its caption with the Win32 DrawText call and can
 * turn bracketed tags in the caption into clickable links. BuildTextList splits the caption with
 * ExtractNextTag into pieces held in FTextList. When word wrap is off, Paint draws those pieces
 * through DoDrawText. MouseMove and MouseUp hit-test the pieces via _CurrentLabelObj, and MouseUp
 * passes link commands to the view bridge and control owner that DoInitControl stores.
 * AdjustBounds reuses DoDrawText with DT_CALCRECT to resize the control when the font, text,
 * auto-size or wrap setting changes, and FTextList is persisted as a binary TextList property.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using CyveviaSystemUtils;

#pragma warning disable CS1591
#region Delphi Conversion type TLabelCtrl
namespace CtlLabel
{
	[TUnitNameAttribute("CtlLabel")]
	public partial class TLabelCtrl : TGraphicControl, DelfControlUnit.IDelfControl
	{
		/// <summary>
		/// Win32 DrawText format flags; with DT_CALCRECT, DrawText only measures the text into the
		/// rectangle and does not draw it.
		/// </summary>
		private const int DT_RIGHT = 2;
		private const int DT_EXPANDTABS = 64;
		private const int DT_NOCLIP = 256;
		private const int DT_CALCRECT = 1024;
		private const int DT_NOPREFIX = 2048;
		private const uint WM_PAINT = 15;
		/// <summary>
		/// Bit masks tested against ComponentState and ControlStyle after casting them to int.
		/// </summary>
		private const int csLoadingFlag = 1;
		private const int csReadingFlag = 2;
		private const int csOpaqueFlag = 64;
		private const int clGrayText = -16777199;
		/// <summary>
		/// MouseUp adds one of these bases to a tag's command, chosen by the tag's command kind;
		/// CommandGroup and CommandHelpTopic are the command numbers ExtractNextTag gives to G and
		/// H tags.
		/// </summary>
		private const int CommandBase = 28672;
		private const int ApplicationCommandBase = 28685;
		private const ushort CommandGroup = 11;
		private const ushort CommandHelpTopic = 9;
		internal TAlignment FAlignment;
		internal bool FAutoSize;
		internal TWinControl FFocusControl ;
		internal ControlOwnerUnit.IControlOwner FControlOwner ;
		internal DelfViewBridgeUnit.IDelfViewBridge FDelfViewBridge ;
		internal string FIdent;
		internal bool FShowAccelChar;
		/// <summary>
		/// Parsed caption pieces, each string paired with a TLabelObj. It stays null until
		/// BuildTextList or ReadTextList creates it, and being null or not decides both the drawing
		/// path and whether TextList is streamed.
		/// </summary>
		internal TStringList FTextList;
		internal CtlType.TTextStyle FTextStyle;
		internal bool FWordWrap;
		/* void AdjustBounds(Boolean Fix) */
		internal void AdjustBounds(System.Boolean Fix = false)
		{
			int X;
			IntPtr DC;
			TRect Rect;
			// Nothing happens while the component is being read or while AutoSize is off. A screen
			// device context is attached to Canvas only for the measuring call and is detached
			// before it is released, so the canvas keeps no handle to it.
			if ((((int)TComponentHelper.get_ComponentState(this) & csReadingFlag) == 0) && AutoSize)
			{
				Rect = ClientRect;
				DC = Windows.GetDC(IntPtr.Zero);
				Canvas.Handle = DC;
				// WordWraps is indexed by the wrap setting, 0 for off and 1 for on; DoDrawText
				// with DT_CALCRECT resizes Rect to fit the caption.
				DoDrawText(Canvas, ref Rect, (ushort)(DT_EXPANDTABS | DT_CALCRECT | CtlLabel.Units.CtlLabel.WordWraps[WordWrap ? 1 : 0]));
				Canvas.Handle = IntPtr.Zero;
				Windows.ReleaseDC(IntPtr.Zero, DC);
				X = Left;
				// Right-justified labels move their left edge so the right edge stays put; for
				// example, Left 10, Width 65 and a measured Right of 40 give X = 10 + 65 - 40 =
				// 35.
				if (Alignment == TAlignment.taRightJustify)
				{
					X += Width - Rect.Right;
				}
				// Both edges move down by 4, so the height used below is the measured height plus
				// 4, matching the 4-pixel top offset in Paint.
				Rect.Top = Rect.Top + 4;
				Rect.Bottom = Rect.Bottom + 4;
				// With Fix, which Loaded passes, bounds are set only when the measured rectangle
				// is exactly Width + 1 wide and Height tall.
				if (Fix)
				{
					if ((Rect.Right == Width + 1) && (Rect.Bottom == Height))
						SetBounds(X, Top, Rect.Right, Rect.Bottom);
				}
				else
					SetBounds(X, Top, Rect.Right, Rect.Bottom);
			}
		}
		[MessageMethod(45062)]
		public virtual void CMDialogChar(ref TWMKey Message)
		{
			// Focus moves only when a focus control is set, the label is enabled, accelerators are
			// shown and the key matches the caption's accelerator; Result 1 marks the key as
			// handled.
			if (FFocusControl != null && Enabled && ShowAccelChar && Forms.IsAccel(Message.CharCode, Caption))
			{
				TWinControl localFFocusControl = FFocusControl;
				if (localFFocusControl.CanFocus())
				{
					localFFocusControl.SetFocus();
					Message.Result = (IntPtr)1;
				}
			}
		}
		[MessageMethod(45070)]
		public virtual void CMFontChanged(ref TMessage Message)
		{
			base.CMFontChanged(ref Message);
			// Re-measures after the base class has applied the font change.
			AdjustBounds();
		}
		[MessageMethod(45074)]
		public virtual void CMTextChanged(ref TMessage Message)
		{
			Invalidate();
			AdjustBounds();
		}
		[MessageMethod(12294)]
		public virtual void CMViperPrint(ref TMessage Message)
		{
			// Turns this message into a WM_PAINT and passes its WParam on.
			Perform(WM_PAINT, Message.WParam, IntPtr.Zero);
		}
		/* void DoDrawText(TCanvas ACanvas, ref TRect Rect, Word Flags) */
		internal void DoDrawText(TCanvas ACanvas, ref TRect Rect, ushort Flags)
		{
			string temp;
			temp = Caption;
			// While measuring, an empty caption, or a caption that is only '&' while accelerators
			// are shown, is replaced by a single space so there is still text to measure.
			if ((Flags & DT_CALCRECT) != 0)
			{
				if (((temp?.Length ?? 0) == 0) || (ShowAccelChar && (temp[0] == '&') && ((temp?.Length ?? 0) == 1)))
				{
					temp = " ";
				}
			}
			if (!ShowAccelChar)
			{
				// With accelerators off, DT_NOPREFIX makes DrawText print '&' as written.
				Flags = (ushort)(Flags | DT_NOPREFIX);
			}
			ACanvas.Font.Assign(Font);
			if (!Enabled)
			{
				ACanvas.Font.Color = unchecked((TColor)clGrayText);
			}
			// When drawing text that is not right-aligned, the rectangle moves 1 pixel right;
			// measuring instead adds 1 to the width at the end.
			if (((Flags & DT_CALCRECT) == 0) && ((Flags & DT_RIGHT) == 0))
			{
				Types.OffsetRect(ref Rect, 1, 0);
			}
			// Wrapped text and every measurement go through RemoveTags and a single DrawText call.
			// Only unwrapped drawing with a parsed FTextList draws piece by piece with link
			// styling.
			if (WordWrap || (Flags & DT_CALCRECT) != 0)
			{
				CtlLabel.Units.CtlLabel.RemoveTags(ref temp);
				Windows.DrawText(ACanvas.Handle, temp, temp?.Length ?? 0, ref Rect, Flags);
			}
			else
			{
				/* with TLabelStringList(FTextList) do */
				if (FTextList != null)
					((TLabelStringList)FTextList).DrawListText(ACanvas, Rect, Flags);
				else
				{
					CtlLabel.Units.CtlLabel.RemoveTags(ref temp);
					Windows.DrawText(ACanvas.Handle, temp, temp?.Length ?? 0, ref Rect, Flags);
				}
			}
			if ((Flags & DT_CALCRECT) != 0)
			{
				// This extra pixel is why AdjustBounds in Fix mode compares the measured width
				// with Width + 1.
				Rect.Right = Rect.Right+1;
			}
		}
		/* Boolean GetTransparent */
		internal bool GetTransparent()
		{
			// A label counts as transparent when the opaque style bit is clear.
			return !( ((int)ControlStyle & csOpaqueFlag) != 0);
		}
		internal void ReadTextList(TStream Stream)
		{
			// Called by the filer when TextList is loaded; it assigns a new list and fills it from
			// the stream.
			FTextList = new TLabelStringList();
			/* with TLabelStringList(FTextList) do */
			((TLabelStringList)FTextList).ReadData(Stream);
		}
		/* void SetAlignment(TAlignment Value) */
		internal void SetAlignment(TAlignment Value)
		{
			// This setter and the ones below store a value only when it changes; alignment,
			// accelerator and transparency changes repaint, while AutoSize and WordWrap changes
			// re-measure.
			if (FAlignment != Value)
			{
				FAlignment = Value;
				Invalidate();
			}
		}
		/* void SetAutoSize(Boolean Value) */
		internal void SetAutoSize(bool Value)
		{
			if (FAutoSize != Value)
			{
				FAutoSize = Value;
				AdjustBounds();
			}
		}
		/* void SetShowAccelChar(Boolean Value) */
		internal void SetShowAccelChar(bool Value)
		{
			if (FShowAccelChar != Value)
			{
				FShowAccelChar = Value;
				Invalidate();
			}
		}
		/* void SetTextStyle(TTextStyle ATextStyle) */
		internal void SetTextStyle(CtlType.TTextStyle ATextStyle)
		{
			// Always applies the style to Font, even when the style is unchanged, so the
			// constructor's call formats the font for tsNormal.
			FTextStyle = ATextStyle;
			/* with CtlType do */
			CtlType.Units.CtlType.SetStyleFormat(Font, FTextStyle);
		}
		internal void SetTransparent(bool Value)
		{
			if (Transparent != Value)
			{
				// Clearing the opaque bit lets the parent show through; setting it makes Paint
				// fill the background.
				if (Value)
					ControlStyle &= unchecked((TControlStyle)~csOpaqueFlag);
				else
					ControlStyle |= (TControlStyle)csOpaqueFlag;
				Invalidate();
			}
		}
		/* void SetWordWrap(Boolean Value) */
		internal void SetWordWrap(bool Value)
		{
			if (FWordWrap != Value)
			{
				FWordWrap = Value;
				// Changing wrap also turns AutoSize on before re-measuring, so the control always
				// resizes to the new layout.
				FAutoSize = true;
				AdjustBounds();
			}
		}
		/// <summary>
		/// The filer calls this only when FTextList is non-null, because of the condition in
		/// DefineProperties.
		/// </summary>
		internal void WriteTextList(TStream Stream)
		{
			/* with TLabelStringList(FTextList) do */
			((TLabelStringList)FTextList).WriteData(Stream);
		}
		/* TObject _CurrentLabelObj(Integer x, Integer y) */
		internal object _CurrentLabelObj(int x, int y)
		{
			// Returns the link piece under the point, or null when no list has been parsed or
			// nothing matches.
			object result = null;
			/* with TLabelStringList(FTextList) do */
			if (FTextList != null)
				result = ((TLabelStringList)FTextList).CurrentLabelObj(Height, Width, x, y);
			return result;
		}
		/* Boolean DoCommand(TDelfControlCommand aCommand, TObject Param) */
		internal bool DoCommand(DelfControlUnit.TDelfControlCommand aCommand, object Param)
		{
			bool __result = false;
			// Only dccInitControl is acted on, and the result is false for every command.
			if (aCommand == DelfControlUnit.TDelfControlCommand.dccInitControl)
				DoInitControl((DelfControlCommandParams.TInitControlParam)Param);
			return __result;
		}
		bool DelfControlUnit.IDelfControl.DoCommand(DelfControlUnit.TDelfControlCommand aCommand, object Param) { return DoCommand(aCommand, Param); }
		/* TObject GetInstance */
		internal object GetInstance()
		{
			return this;
		}
		object DelfControlUnit.IDelfControl.GetInstance() { return GetInstance(); }
		/* Integer GetFieldNo */
		internal int GetFieldNo()
		{
			return 0;
		}
		int DelfControlUnit.IDelfControl.GetFieldNo() { return GetFieldNo(); }
		/* void DoInitControl(TInitControlParam Param) */
		internal void DoInitControl(DelfControlCommandParams.TInitControlParam Param)
		{
			// Stores the owner and the view bridge that MouseUp calls when a link is clicked.
			FControlOwner = Param.ControlOwner;
			FDelfViewBridge = Param.DelfViewBridge;
			Cursor = (TCursor)2;
		}
		/* protected override void DefineProperties(TFiler Filer) */
		protected internal override void DefineProperties(TFiler Filer)
		{
			var tmpSelf = this;
			base.DefineProperties(Filer);
			// TextList is written only when a parsed list exists.
			Filer.DefineBinaryProperty("TextList", new TStreamProc(tmpSelf.ReadTextList), new TStreamProc(tmpSelf.WriteTextList), FTextList != null);
		}
		/* protected void MouseUp(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, Integer X, Integer Y) */
		protected internal override void MouseUp(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
		{
			/* TLabelCtrl */
			TLabelObj _CurrentLabelObj;
			/* TDelfAddress */
			DelfAddressUnit.IDelfAddress PageId = default;
			SimpleObjects.TIntegerObject MResult = default;
			ushort Command = default;
			bool Processed = default;
			// Only a click over a link piece does anything.
			_CurrentLabelObj = this._CurrentLabelObj(X, Y) as TLabelObj;
			if (_CurrentLabelObj != null)
			{
				Processed = true;
				FDelfViewBridge.GetCurrentPageId(ref PageId);
				// A piece with a nonzero MResult (set by G~ and G$ tags) is first passed to
				// ProcessButton with MResult as the button and an empty parameter. It is then sent
				// to the owner as cocCloseForm inside a temporary integer object that is freed at
				// once, and its own command runs only if ProcessButton returned true.
				if (_CurrentLabelObj.MResult != 0)
				{
					Processed = FDelfViewBridge.ProcessButton((ushort)_CurrentLabelObj.MResult, "", PageId);
					MResult = new SimpleObjects.TIntegerObject(_CurrentLabelObj.MResult);
					FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocCloseForm, MResult);
					MResult.Free();
				}
				if (Processed)
				{
					// The number sent is a base plus the tag's command. bkApplication adds
					// ApplicationCommandBase, bkStandard adds CommandBase, and any other kind,
					// such as bkWindows from H tags, adds nothing; for example, a G tag sends
					// 28672 + 11 = 28683.
					Command = 0;
					switch (_CurrentLabelObj.CommandKind)
					{
						case CtlBtn.TButtonKind.bkApplication:
							Command += ApplicationCommandBase;
							break;
						case CtlBtn.TButtonKind.bkStandard:
							Command += CommandBase;
							break;
					}
					FDelfViewBridge.ProcessButton((ushort)(Command + _CurrentLabelObj.Command), _CurrentLabelObj.CommandParam, PageId);
				}
			}
		}
		/* protected void MouseMove(Borland.Vcl.TShiftState Shift, Integer X, Integer Y) */
		protected internal override void MouseMove(Borland.Vcl.TShiftState Shift, int X, int Y)
		{
			// Shows a different cursor while the pointer is over a link and returns to the
			// parent's cursor elsewhere.
			if (_CurrentLabelObj(X, Y) != null)
			{
				Cursor = (TCursor)1;
			}
			else
			{
				Cursor = Parent.Cursor;
			}
		}
		/* protected void Notification(TComponent AComponent, TOperation Operation) */
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Drops the focus-control reference when that component is removed, so CMDialogChar
			// does not reach a removed control.
			if ((Operation == TOperation.opRemove) && Object.Equals(AComponent, FFocusControl))
			{
				FFocusControl = null;
			}
		}
		/* protected void Paint */
		protected internal override void Paint()
		{
			/* TCanvas */
			TCanvas Canvas;
			/* TRect */
			TRect R = default( TRect );
			Canvas = this.Canvas;
			// Opaque labels fill the client area with Color; the brush is then cleared so the text
			// draws without a background box.
			if (Transparent == false)
			{
				Canvas.Brush.Color = this.Color;
				Canvas.Brush.Style = TBrushStyle.bsSolid;
				Canvas.FillRect(ClientRect);
			}
			Canvas.Brush.Style = TBrushStyle.bsClear;
			R = ClientRect;
			// Text starts 4 pixels down, the same amount AdjustBounds adds to the height.
			// LabelAlignments is indexed by the alignment's ordinal, and DT_NOCLIP lets text
			// extend past the rectangle.
			R.Top = R.Top+4;
			DoDrawText(Canvas, ref R, (ushort)(CtlLabel.Units.CtlLabel.LabelAlignments[(int)Alignment] | CtlLabel.Units.CtlLabel.WordWraps[FWordWrap ? 1 : 0] | DT_NOCLIP));
		}
		/* protected override void SetName(TComponentName Value) */
		protected internal override void SetName([In, TComponentName] string Value)
		{
			// Outside loading, the new name is always applied; during loading, it depends on
			// comparing the current Name with an empty string.
			if ((((int)TComponentHelper.get_ComponentState(this) & csLoadingFlag) == 0) || (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Name, "") == 0))
			{
				base.SetName(Value);
			}
		}
		protected internal override void Loaded()
		{
			base.Loaded();
			// Once streaming has finished, re-measures in Fix mode.
			AdjustBounds(true);
		}
		protected internal TWinControl FocusControl
		{
			get
			{
				return FFocusControl;
			}
			set
			{
				FFocusControl = value;
			}
		}
		protected internal bool ParentFont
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
		protected internal bool ParentShowHint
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
		protected internal bool ShowAccelChar
		{
			get
			{
				return FShowAccelChar;
			}
			set
			{
				SetShowAccelChar(value);
			}
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		protected internal bool get_ShowHint()
		{
			return base.ShowHint;
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		protected internal void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}
		protected internal bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		/* Constructor Create(TComponent AOwner) */
		public TLabelCtrl(Component AOwner) : base(AOwner)
		{
			// The control starts opaque, but the Transparent = true below clears that bit again,
			// so new labels end up transparent.
			ControlStyle = ControlStyle | (TControlStyle)csOpaqueFlag;
			Width = 65;
			Height = 17;
			// Fields are set directly, so no measuring runs during construction; wrap and
			// auto-size start on and accelerators start off.
			FWordWrap = true;
			FAutoSize = true;
			FShowAccelChar = false;
			ParentFont = false;
			ParentShowHint = false;
			SetTextStyle(CtlType.TTextStyle.tsNormal);
			Transparent = true;
			Tag = (sbyte)20;
		}
		public override void Destroy()
		{
			if (!Disposed_)
			{
				// Frees the parsed list before the base class is destroyed; Disposed_ stops this
				// from running twice.
				if (FTextList != null)
				{
					FTextList.Free();
				}
				base.Destroy();
				Disposed_ = true;
			}
		}
		/* void Assign(TPersistent Source) */
		public override void Assign(MarshalByRefObject Source)
		{
			// Copies settings from another label, writing the wrap field directly so its setter
			// does not re-measure; FTextList is not copied.
			if (Source is TLabelCtrl)
			{
				/* with CtlType do */
				CtlType.Units.CtlType.AssignControl(this, Source as TControl);
				/* with TLabelCtrl(Source) do */
				TLabelCtrl localSource = Source as TLabelCtrl;
				FWordWrap = localSource.WordWrap;
				FIdent = localSource.Ident;
				FAlignment = localSource.Alignment;
				FTextStyle = localSource.TextStyle;
				Caption = localSource.Caption;
				Font = localSource.Font;
				Transparent = localSource.Transparent;
				Visible = localSource.Visible;
			}
			else
				base.Assign(Source);
		}
		/* void BuildTextList */
		public void BuildTextList()
		{
			TSimpleTagExtract Extract = default;
			// Parsing happens only when the caption contains both '[' and ']'; otherwise FTextList
			// keeps whatever it held before. Each ExtractNextTag call adds one piece, made from
			// its word and a TLabelObj built from the tag fields.
			if ((Borland.Delphi.Units.System.Pos("[", Caption) > 0) && (Borland.Delphi.Units.System.Pos("]", Caption) > 0))
			{
				FTextList = new TLabelStringList();
				Extract.Text = Caption;
				while (ExtractNextTag(ref Extract))
				{
					TLabelObj LabelObj;
					CtlBtn.TButtonKind LCommandKind = Extract.CommandKind;
					ushort LCommand = Extract.Command;
					ShortString LCommandParam;
					// The command parameter goes through a 256-byte buffer with a limit of 255
					// before it reaches the TLabelObj constructor.
					byte[] ParamBuf = new byte[256];
					Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e( ref ParamBuf , 255 , Extract.CommandParam );
					LCommandParam.Data = ParamBuf;
					LabelObj = new TLabelObj(LCommandKind, LCommand, LCommandParam, Extract.MResult, Extract.IsLink, TLabelObj.CtorMarker.Default);
					FTextList.AddObject(Extract.NextWord, LabelObj);
				}
			}
		}
		/* Boolean GetHelpContext(string HelpContext, out Integer Counter) */
		public bool GetHelpContext(ref string HelpContext, ref int Counter)
		{
			/* TLabelObj */
			TLabelObj LabelObj;
			// Finds the Counter-th help tag (command 9, the CommandHelpTopic value, with kind
			// bkWindows), counting from 1, and returns its parameter in HelpContext. For example,
			// with Counter 2 the second such tag matches, and setting i to Count ends the loop.
			// The result is false when there are fewer matching tags or no list.
			bool result = false;
			int HelpCount;
			int i;
			/* with TLabelStringList(FTextList) do */
			if (FTextList != null)
			{
				i = 0;
				HelpCount = 0;
				/* for */
				for (; i < FTextList.Count; i ++ )
				{
					LabelObj = FTextList.get_Objects(i) as TLabelObj;
					if ((LabelObj.Command == 9) && (LabelObj.CommandKind == CtlBtn.TButtonKind.bkWindows))
					{
						HelpCount ++ ;
						result = HelpCount == Counter;
						if (result)
						{
							HelpContext = LabelObj.CommandParam;
							i = FTextList.Count;
						}
					}
				}
			}
			return result;
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public TFont get_Font()
		{
			return base.Font;
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_Font(TFont Value)
		{
			base.Font = Value;
		}
		public bool stored_Font()
		{
			return base.stored_Font();
		}
		[Browsable(false)]
		public TCanvas Canvas
		{
			get
			{
				return base.Canvas;
			}
		}
		[Browsable(false)]
		public bool AutoSize
		{
			get
			{
				return FAutoSize;
			}
			set
			{
				SetAutoSize(value);
			}
		}
		[TMethod(4)]
		public static void GetProperties(TLabelCtrl.MetaTLabelCtrl Self, TStringList PropList)
		{
			// Replaces the contents of PropList with the property names this control exposes.
			PropList.Clear();
			PropList.Add("Caption");
			PropList.Add("Enabled");
			PropList.Add("Transparent");
			PropList.Add("Visible");
			PropList.Add("WordWrap");
			PropList.Add("Height");
			PropList.Add("Left");
			PropList.Add("Width");
			PropList.Add("Top");
		}
		[Browsable(true)]
		[DefaultValue((short)(0))]
		public TAlignment Alignment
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
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: TCaption]
		public string get_Caption()
		{
			return base.Caption;
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_Caption([In, TCaption] string Value)
		{
			base.Caption = Value;
		}
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public bool get_Enabled()
		{
			return base.Enabled;
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		[Browsable(true)]
		public string Ident
		{
			get
			{
				return FIdent;
			}
			set
			{
				FIdent = value;
			}
		}
		[Variant]
		[Browsable(true)]
		public object Tag
		{
			[return: Variant]
			get
			{
				return base.Tag;
			}
			[param: Variant]
			set
			{
				// Any value stored in Tag is converted to Int32.
				base.Tag = global::System.Convert.ToInt32(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(6))]
		public CtlType.TTextStyle TextStyle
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
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Transparent
		{
			get
			{
				return GetTransparent();
			}
			set
			{
				SetTransparent(value);
			}
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public bool get_Visible()
		{
			return base.Visible;
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_Visible(bool Value)
		{
			base.Visible = Value;
		}
		public bool stored_Visible()
		{
			return base.stored_Visible();
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool WordWrap
		{
			get
			{
				return FWordWrap;
			}
			set
			{
				SetWordWrap(value);
			}
		}
		/* Constructor CtlLabel */
		static TLabelCtrl()
		{
			// Makes sure the CtlLabel unit's static initialization has run before this type is
			// used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CtlLabel.Units.CtlLabel).TypeHandle);
		}
		/* Boolean ExtractNextTag(TSimpleTagExtract Extract) */
		private static bool ExtractNextTag( [In] ref TSimpleTagExtract Extract )
		{
			// Uses up one piece of Extract.Text per call and returns false once Text is empty. The
			// command fields are reset on every call. Then p, the 1-based position of the first
			// '[' (held in a byte), chooses the case: 0 means no tag is left and the rest becomes
			// the last word, 1 means a tag starts the text, and any other value means plain text
			// comes before the next tag.
			var result = false;
			byte p;
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Extract.Text, "") > 0)
			{
				p = (byte)(Borland.Delphi.Units.System.Pos("[", Extract.Text));
				Extract.Command = 0;
				Extract.CommandParam = "";
				Extract.MResult = 0;
				Extract.IsLink = false;
				switch (p)
				{
					//Copy root text
					case 0:
						Extract.NextWord = Extract.Text;
						Extract.Text = "";
						break;
					//Parse link 
					case 1:
						// A tag body, running up to the closing ']' or to the end when there is
						// none, is parsed by its first character. '#' gives an application command
						// number (0 when it is not numeric, through StrToIntDef), 'G' gives a
						// group command, and 'H' gives a help topic. With any other first
						// character, Command stays 0 but the piece is still a link.
						Extract.IsLink = true;
						p = (byte)(Borland.Delphi.Units.System.Pos("]", Extract.Text));
						if (p == 0)
							p = (byte)((Extract.Text?.Length ?? 0) + 1);
						Extract.NextWord = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Extract.Text, 2, (p - 2));
						Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Extract.Text, 1, p);
						// From here, p marks the first comma in the tag body and is used to split
						// its fields.
						p = (byte)(Borland.Delphi.Units.System.Pos(",", Extract.NextWord));
						switch ((Extract.NextWord?.Length ?? 0) > 0 ? Extract.NextWord[0] : '\0')
						{
							case '#':
								Extract.Command = (ushort)(SysUtils.StrToIntDef(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Extract.NextWord, 2, (p - 2)), 0));
								Extract.CommandKind = CtlBtn.TButtonKind.bkApplication;
								Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Extract.NextWord, 1, p);
								break;
							case 'G':
								Extract.Command = CommandGroup;
								Extract.CommandKind = CtlBtn.TButtonKind.bkStandard;
								// In a G tag, a '~' or a '$' right after the G sets MResult to 1
								// or 2, which makes MouseUp send the close command.
								if (Extract.NextWord[1] == '~')
								{
									Extract.MResult = 1;
								}
								else if (Extract.NextWord[1] == '$')
								{
									Extract.MResult = 2;
								}
								if (Extract.MResult != 0)
									Extract.CommandParam = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Extract.NextWord, 3, (p - 2));
								else
									Extract.CommandParam = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Extract.NextWord, 2, (p - 1));
								Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Extract.NextWord, 1, p);
								p = (byte)(Borland.Delphi.Units.System.Pos(",", Extract.NextWord));
								Extract.CommandParam = String.Concat(Extract.CommandParam, Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Extract.NextWord, 1, (p - 1)));
								Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Extract.NextWord, 1, p);
								break;
							case 'H':
								Extract.Command = CommandHelpTopic;
								Extract.CommandKind = CtlBtn.TButtonKind.bkWindows;
								Extract.CommandParam = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Extract.NextWord, 2, (p - 2));
								Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Extract.NextWord, 1, p);
								break;
						}
						break;
					//Parse Text
					default :
						// Plain text before a tag: p - 1 is the number of characters that come
						// before the '['.
						Extract.NextWord = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Extract.Text, 1, (p-1));
						Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53( ref Extract.Text , 1 , (p  - 1));
						break;
				}
				result = true;
			}
			return result;
		}
	}
}
#endregion
